/*
 * Property row tied to an optional object id, holding string values, a byte-array value in lvalue
 * and a version number.
 */
namespace JaldeTro
{
    using System;
    
    public class dtproperties
    {
        public int id { get; set; }
        public Nullable<int> objectid { get; set; }
        public string property { get; set; }
        public string value { get; set; }
        public string uvalue { get; set; }
        public byte[] lvalue { get; set; }
        public int version { get; set; }
    }
}
