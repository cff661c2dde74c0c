/*
 * One row of the boletos table, with its stored date text already parsed.
 */
using System;

namespace BoleteraPrirenix.DBSQLite
{
    public class TBBoletos
    {
        public int id { get; set; }
        public string boleto { get; set; }
        public DateTime dateTimeBoleto { get; set; }
        public int folio { get; set; }
    }
}
