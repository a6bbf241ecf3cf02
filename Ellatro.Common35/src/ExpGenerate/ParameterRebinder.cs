/*
 * Rewrites an expression tree, swapping each parameter node that is a key in the map for its
 * mapped parameter. ReplaceParameters builds one visitor per call and returns the rewritten tree.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Ellatro.Common35.ExpGenerate {
    /// <summary>Replaces the parameters of an expression by those given in the map (used by ExpressionUtils.Compose).</summary>
    internal class ParameterRebinder : ExpressionVisitor {
        private readonly Dictionary<ParameterExpression, ParameterExpression> _map;

        public ParameterRebinder(Dictionary<ParameterExpression, ParameterExpression> map) {
            _map = map;
        }

        public static Expression ReplaceParameters(Dictionary<ParameterExpression, ParameterExpression> map, Expression exp) {
            return new ParameterRebinder(map).Visit(exp);
        }

        protected override Expression VisitParameter(ParameterExpression p) {
            ParameterExpression replacement;
            // Lookup is by node reference, so a different parameter with the same name and type is
            // left unchanged.
            return base.VisitParameter(_map.TryGetValue(p, out replacement) ? replacement : p);
        }
    }
}
