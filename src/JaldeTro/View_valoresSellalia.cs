/*
 * One dated row carrying, for four series, an integer id and two optional doubles, one named as a
 * value and one as a liquidative value.
 */
using System;

namespace JaldeTro
{
    public class View_valoresSellalia
    {
        public System.DateTime fecha {get;set;}
        public int idSellaliaX {get;set;}
        public Nullable<double> valorSellaliaX {get;set;}
        public Nullable<double> vLiquidativoSellaliaX {get;set;}
        public int idSellaliaY {get;set;}
        public Nullable<double> valorSellaliaY {get;set;}
        public Nullable<double> vLiquidativoSellaliaY {get;set;}
        public int idSellaliaIncome {get;set;}
        public Nullable<double> valorSellaliaIncome {get;set;}
        public Nullable<double> vLiquidativoSellaliaIncome {get;set;}
        /// <summary>
        /// In this last group the liquidative value is declared before the plain value, unlike the
        /// three groups above.
        /// </summary>
        public int idPareturnSellaliaEquity {get;set;}
        public Nullable<double> vLiquidativoPareturnSellaliaEquity {get;set;}
        public Nullable<double> valorPareturnSellaliaEquity {get;set;}
    }
}
