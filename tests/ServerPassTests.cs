using System.Collections.Generic;
using System.Linq;
using BoleteraPrirenix.DBMySQL;
using Xunit;

namespace BoleteraPrirenix.Tests
{
    /// <summary>Against the MariaDB that setup.sh starts, with the program's default login.</summary>
    public class ServerPassTests
    {
        private readonly MethodPensionesServidor mPSer = new MethodPensionesServidor();
        private readonly ConfiguracionServidor serv = new ConfiguracionServidor { ipServidor = "127.0.0.1", portServidor = "3306", username = "root", password = "" };

        public ServerPassTests()
        {
            Assert.True(mPSer.guardarInfo(new List<string> { "S-100", "S-200", "S-300" }, serv));
        }

        [Fact] // job 20
        public void UploadedPassesAreCountedAndListed()
        {
            Assert.True(mPSer.guardarInfo(new List<string> { "S-400", "S-500" }, serv));

            // An upload replaces the stored list: after S-400 and S-500 only those two remain, and
            // the count comes back as the string "2".
            Assert.Equal("2", mPSer.obtCantPensiones(serv));
            Assert.Equal(new[] { "S-400", "S-500" }, mPSer.obtPensiones(serv).Select(p => p.pension));
        }

        [Fact]
        public void AKnownPassEntersOnceWhileItsInsideIsChecked()
        {
            serv.validarVehiculoAdentro = true;

            // With validarVehiculoAdentro on, the first check of a known pass answers "valida" and
            // marks it "adentro", so a second check answers "adentro".
            Assert.Equal("valida", mPSer.revisarPension("S-200", serv));
            Assert.Equal("adentro", mPSer.obtPensiones(serv).Single(p => p.pension == "S-200").estado);
            Assert.Equal("adentro", mPSer.revisarPension("S-200", serv));
            Assert.Equal("no valido", mPSer.revisarPension("S-999", serv));
        }

        [Fact]
        public void WithoutTheInsideCheckAKnownPassIsValidAndLeftAlone()
        {
            Assert.Equal("valida", mPSer.revisarPension("S-300", serv));
            // Each check gives its connection back: more checks than the pool holds (100) answer.
            for (int i = 0; i < 100; i++) Assert.Equal("valida", mPSer.revisarPension("S-300", serv));
            // Without the inside check the pass's estado stays empty.
            Assert.Equal("", mPSer.obtPensiones(serv).Single(p => p.pension == "S-300").estado);
            Assert.Equal("no valido", mPSer.revisarPension("S-999", serv));
        }

        [Fact]
        public void AnUnreachableServerGivesNoValidoAndNone()
        {
            serv.portServidor = "1";
            serv.validarVehiculoAdentro = true;

            // Port 1 has nothing listening, so the check answers "no valido" and the count "None"
            // rather than throwing.
            Assert.Equal("no valido", mPSer.revisarPension("S-100", serv));
            Assert.Equal("None", mPSer.obtCantPensiones(serv));
        }
    }
}
