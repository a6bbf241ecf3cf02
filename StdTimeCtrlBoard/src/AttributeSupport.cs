/*
 * Looks up per-key overrides in two fixed tables: each method returns the table value when the key
 * is present and the caller's default otherwise. SupportMinLevel is an extension method on string;
 * SupportNTC is a plain static call.
 */
using System.Collections.Generic;

namespace StdTimeCtrlBoard
{
    public static class AttributeSupport
    {
          static Dictionary<string,int> minLevelDic = new Dictionary<string,int>()
          {
                {"4529222000535",1}
          };
       static Dictionary<string, bool> ntcDic = new Dictionary<string, bool>()
          {
                {"4529222000291",false}
          };

        public static int SupportMinLevel(this string sap, int defMinLevel = 10)
        {
            if (minLevelDic.ContainsKey(sap))
                return minLevelDic[sap];

            return defMinLevel;
        }

        public static bool SupportNTC(string sap, bool defSupport=true)
        {
            if (ntcDic.ContainsKey(sap))
                return ntcDic[sap];

            return defSupport;
        }
    }
}
