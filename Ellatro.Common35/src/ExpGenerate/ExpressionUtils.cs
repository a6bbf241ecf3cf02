/*
 * Builds and combines boolean lambda expressions for dynamic query filters. True and False are
 * starting values: begin an And chain with True and an Or chain with False, since true And x and
 * false Or x both reduce to x. Compose rewrites the second lambda to use the first lambda's
 * parameter, so the merged body refers to a single parameter.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace Ellatro.Common35.ExpGenerate {
    public static class ExpressionUtils {
        public static Expression<Func<T, bool>> True<T>() {
            ParameterExpression param = Expression.Parameter(typeof(T), "f");
            return Expression.Lambda<Func<T, bool>>(Expression.Constant(true, typeof(bool)), new[] {param});
        }

        public static Expression<Func<T, bool>> False<T>() {
            ParameterExpression param = Expression.Parameter(typeof(T), "f");
            return Expression.Lambda<Func<T, bool>>(Expression.Constant(false, typeof(bool)), new[] {param});
        }

        /// <summary>组合二个表达式共用的参数, first前. Expression&lt;Func&lt;T, bool&gt;&gt;可用的方法:And, Or</summary>
        public static Expression<T> Compose<T>(this Expression<T> first, Expression<T> second, Func<Expression, Expression, Expression> merge) {
            // 创建共享同一个Parameters
            var map = first.Parameters.Select((f, i) => new {f, s = second.Parameters[i]}).ToDictionary(p => p.s, p => p.f);

            // 代换第二个中的Parameters为第一个的Parameters
            Expression secondBody = ParameterRebinder.ReplaceParameters(map, second.Body);

            // 合并
            return Expression.Lambda<T>(merge(first.Body, secondBody), first.Parameters);
        }

        /// <summary>And</summary>
        public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> first, Expression<Func<T, bool>> second) {
            // Expression.And on two bool bodies gives a logical and in which both operands are
            // evaluated.
            return first.Compose(second, Expression.And);
        }

        /// <summary>Or</summary>
        public static Expression<Func<T, bool>> Or<T>(this Expression<Func<T, bool>> first, Expression<Func<T, bool>> second) {
            // Expression.Or likewise evaluates both operands.
            return first.Compose(second, Expression.Or);
        }
    }
}
