/*
 * Internal static holders for two resource Type values, both null until assigned.
 */
using System;


namespace IxteTra
{
    internal class ResType
    {
        public static Type ACTION_RES;
        public static Type BODY_PART_RES = null;
    }
}
