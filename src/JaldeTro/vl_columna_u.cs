/*
 * Pair of an integer id and an optional double value, shaped like vl_columna_d.
 */
using System;

namespace JaldeTro
{
    public class vl_columna_u
    {
        public int id {get;set;}
        public Nullable<double> valor {get;set;}
    }
}
