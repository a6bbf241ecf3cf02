/*
 * Defines two value field types with the explicit codes 1 and 3.
 */
using System;

namespace Ellatro.UI20
{
    public enum ValueFieldType
    {
        String = 1,

        Int32 = 3
    }
}
