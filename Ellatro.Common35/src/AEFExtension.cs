/*
 * Lets AEFUtils.SaveChanges and RejectChanges be called as extension methods on any ObjectContext.
 */
using System.Data.Objects;

namespace Ellatro.Common35 {
	public static class AEFExtension {
		public static void SaveChanges(this ObjectContext objectContext) {
			AEFUtils.SaveChanges(objectContext);
		}
		
		public static void RejectChanges(this ObjectContext objectContext) {
			AEFUtils.RejectChanges(objectContext);
		}
	}
}
