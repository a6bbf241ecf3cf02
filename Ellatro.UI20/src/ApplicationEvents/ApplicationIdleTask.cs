/*
 * Holds one idle task: its lookup key, its delegate, and whether it runs once.
 */
using Ellatro.Common20;

namespace Ellatro.UI20.ApplicationEvents
{
    public class ApplicationIdleTask
    {
        public string Key { get; set; }

        public Action20 Task { get; set; }

        public bool AutoRemove { get; set; }
    }
}
