/*
 * Reply shape shared by all three RequestPensionJson calls: a status and a list of Pension rows
 * with an id, a name and two state strings.
 */
using System.Collections.Generic;

namespace BoleteraPrirenix.DBJson
{
    public class ModelRequestPension
    {
        public string status { get; set; }
        public List<Pension> Pension { get; set; }
    }

    public class Pension
    {
        public int idPension { get; set; }
        public string pension { get; set; }
        public string estado { get; set; }
        public string estadoDonde { get; set; }
    }
}
