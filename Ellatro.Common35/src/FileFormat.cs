/*
 * Lists file formats with explicit numeric values, CSV starting at zero.
 */
using Microsoft.Win32;
using Ellatro.Common20;

namespace Ellatro.Common35 {
	public enum FileFormat {
		CSV = 0, XLS = 1, DOC = 2, TXT = 3
	}
}
