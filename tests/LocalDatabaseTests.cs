/*
 * Checks the program's local SQLite side against a boletos.db in the working directory: seeding
 * and saving settings, CSV export, emptying tickets with or without a backup, the pulse counter,
 * licence and local pass checks, and how ticket codes and folios are made. Most tests first call
 * obtConfiguracion, which creates the database with its seed settings, then insert tickets through
 * DBBoletos and read them back through MonitorPLC or DBBoletos. Many end by asserting that no
 * handle to boletos.db is still open in this process, so every call they make must close its
 * connection.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using BoleteraPrirenix.DBJson;
using BoleteraPrirenix.DBSQLite;
using BoleteraPrirenix.DBSQLite.TBConfiguracion;
using BoleteraPrirenix.DBSQLite.TBLicencias;
using BoleteraPrirenix.DBSQLite.TBPensiones;
using BoleteraPrirenix.PLC;
using Xunit;

namespace BoleteraPrirenix.Tests
{
    public class LocalDatabaseTests : WorkingDirectory
    {
        private readonly MethodConfiguracion mConf = new MethodConfiguracion();
        private readonly DBBoletos db = new DBBoletos();
        private readonly MonitorPLC plc = new MonitorPLC();

        /// <summary>
        /// Reads the SQLite storage class of a configuracion column through typeof(), to prove that
        /// updateConf stores numbers and flags as integers rather than as the strings it is given.
        /// </summary>
        private string columnType(string column)
        {
            using (SQLiteConnection connection = db.connection())
            using (SQLiteCommand command = new SQLiteCommand($"SELECT typeof({column}) FROM configuracion", connection))
            {
                return command.ExecuteScalar().ToString();
            }
        }

        /// <summary>How many of this process's open files are this test's boletos.db.</summary>
        private static int openDatabaseFiles()
        {
            // Lists /proc/<pid>/fd, where each open file is a link ending in its target path, and
            // counts the lines that end with the full path of boletos.db; this works only on
            // Linux.
            using (Process ls = Process.Start(new ProcessStartInfo("ls", "-l /proc/" + Process.GetCurrentProcess().Id + "/fd") { RedirectStandardOutput = true, UseShellExecute = false }))
                return Regex.Matches(ls.StandardOutput.ReadToEnd(), Regex.Escape(Path.GetFullPath("boletos.db")) + "$", RegexOptions.Multiline).Count;
        }

        [Fact] // jobs 1 and 12
        public void FirstStartSeedsTheSettingsAndUpdateConfSavesThem()
        {
            TBConfiguracion conf = mConf.obtConfiguracion();
            Assert.True(File.Exists("boletos.db"));
            Assert.Equal("Prirenix", conf.boletoNombre);
            Assert.Equal("POS104", conf.generalImpresoraNombre);
            Assert.Equal("images\\logo.png", conf.generalRutaImagen);
            Assert.Equal("local", conf.generalTipoPension);
            Assert.True(conf.mostrarNumeroCodigo);

            // Every value arrives as a string: "12" reads back as the number 12, and both "1" and
            // "true" read back as true.
            mConf.updateConf(new Dictionary<string, string> { { "generalTamFont", "12" }, { "generalActivarSonido", "1" }, { "regMovPensiones", "true" }, { "boletoNombre", "Plaza 7" } });

            conf = mConf.obtConfiguracion();
            Assert.Equal(12, conf.generalTamFont);
            Assert.True(conf.generalActivarSonido);
            Assert.True(conf.regMovPensiones);
            Assert.Equal("Plaza 7", conf.boletoNombre);
            Assert.Equal("integer", columnType("generalTamFont"));
            Assert.Equal("integer", columnType("generalActivarSonido"));
            Assert.Equal("text", columnType("boletoNombre"));
        }

        [Fact] // job 14
        public void ExportCsvWritesTheTicketsOfTheRange()
        {
            mConf.obtConfiguracion();
            db.insertInfo("A1", "2024-01-05 10:00:00.00", 1);
            db.insertInfo("A2", "2024-01-09 10:00:00.00", 2);

            // The range 2024-01-05 to 2024-01-06 takes A1 only, since A2 is on the 9th; the CSV
            // has a header with a trailing comma and dates rewritten as dd/MM/yyyy HH:mm:ss, and
            // "ruta" is the full path of the relative "nombre".
            Dictionary<string, string> file = plc.exportCSV("2024-01-05", "2024-01-06");

            Assert.Equal(Path.GetFullPath(file["nombre"]), file["ruta"]);
            Assert.Equal(new[] { "id,boleto,fechaHora,folio,", "1,A1,05/01/2024 10:00:00,1," }, File.ReadAllLines(file["ruta"]));
            // A range with no tickets gives null instead of a file.
            Assert.Null(plc.exportCSV("2023-01-01", "2023-01-02"));
            Assert.Equal(0, openDatabaseFiles());
        }

        [Fact] // job 15
        public void ResetWithBackupKeepsACopyAndEmptiesTheTickets()
        {
            mConf.obtConfiguracion();
            db.insertInfo("A1", "2024-01-05 10:00:00.00", 1);

            // The returned backup path may use backslashes, which are swapped so File.Exists works
            // on Linux.
            string copy = plc.deleteTickets(true).Replace('\\', '/');

            Assert.True(File.Exists(copy));
            Assert.Equal(0, db.getCountTickets());
            db.insertInfo("A2", "2024-01-05 11:00:00.00", 2);
            // Without a backup the call returns an empty string and still empties the table.
            Assert.Equal("", plc.deleteTickets(false));
            Assert.Equal(0, db.getCountTickets());
            Assert.Equal(0, openDatabaseFiles());
        }

        [Fact] // job 16
        public void ThePulseCounterCountsEachTicketAndResets()
        {
            mConf.obtConfiguracion();
            db.insertInfo("A1", "2024-01-05 10:00:00.00", 1);
            db.insertInfo("A2", "2024-01-05 10:01:00.00", 2);
            // Each stored ticket adds one pulse, so two inserts give 2, and writing "0" through
            // updateConf sets the counter back.
            Assert.Equal(2, mConf.obtPulsos());

            mConf.updateConf(new Dictionary<string, string> { { "pulsos", "0" } });
            Assert.Equal(0, mConf.obtPulsos());
            Assert.Equal(0, openDatabaseFiles());
        }

        [Fact] // job 18
        public void AWrongLicenceKeyIsRefused()
        {
            mConf.obtConfiguracion();
            MethodLicencias mLic = new MethodLicencias();

            // A key in the five-group shape that fails validation is refused, and the stored
            // licence state stays false afterwards.
            Assert.False(mLic.validarLicencia("AAAAA-BBBBB-CCCCC-DDDDD-EEEEE"));
            Assert.False(mLic.obtEstadoLicencia());
        }

        [Fact] // job 19
        public void LocalPassesLoadFromJsonAndValidateWhateverTheirCase()
        {
            mConf.obtConfiguracion();
            File.WriteAllText("pensiones.json", "{\"pensiones\": [\"ABC-100\", \"abc-101\", \"XYZ-200\"]}");
            MethodPensiones mPen = new MethodPensiones();

            mPen.guardarPensiones(new PensionesJson().getData("pensiones.json").pensiones);

            Assert.Equal(3, mPen.contPensiones());
            // Case does not matter either way: "abc-100" finds the stored "ABC-100" and "ABC-101"
            // finds "abc-101", while ABC-102 is absent.
            Assert.True(mPen.validarPension("abc-100"));
            Assert.True(mPen.validarPension("ABC-101"));
            Assert.False(mPen.validarPension("ABC-102"));
            Assert.Equal(0, openDatabaseFiles());
        }

        [Fact] // job 24
        public void AVirtualTicketCodeIsStored()
        {
            mConf.obtConfiguracion();

            string code = plc.obtBoletoVirtual("", false);

            // A virtual ticket gets a full 20-character code whose series digits, at positions 13
            // and 14, are "20", and it is stored as the only ticket.
            Assert.Equal(20, code.Length);
            Assert.Equal("20", code.Substring(13, 2));
            Assert.Equal(code, db.getData().Single().boleto);
        }

        [Fact]
        public void TheTicketCodeIsStampCheckDigitSeriesAndPaddedFolio()
        {
            // 20240305140760100042 splits into the stamp 202403051407, check digit 6, series 01
            // for B and folio 00042.
            Assert.Equal("20240305140760100042", plc.getInfoCode(new DateTime(2024, 3, 5, 14, 7, 0), 42, "B"));
            // 2024-01-01 00:06 weighs 40, a multiple of ten, so its check digit is 0; an unknown series
            // counts as "00".
            Assert.Equal("20240101000600099999", plc.getInfoCode(new DateTime(2024, 1, 1, 0, 6, 0), 99999, "Z"));
        }

        [Fact]
        public void TheFolioFollowsTheLastTicketAndWrapsAfter99999()
        {
            mConf.obtConfiguracion();
            // obtFolio is private, so it is reached through reflection; an empty table gives 1, a
            // last folio of 41 gives 42, and after 99999 the count starts again at 1.
            MethodInfo obtFolio = typeof(MonitorPLC).GetMethod("obtFolio", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.Equal(1, obtFolio.Invoke(plc, null));

            db.insertInfo("A1", "2024-01-05 10:00:00.00", 41);
            Assert.Equal(42, obtFolio.Invoke(plc, null));

            db.insertInfo("A2", "2024-01-05 10:01:00.00", 99999);
            Assert.Equal(1, obtFolio.Invoke(plc, null));
            Assert.Equal(0, openDatabaseFiles());
        }

        [Fact]
        public void ADateRangeCoversWholeDays()
        {
            mConf.obtConfiguracion();
            db.insertInfo("A1", "2024-01-04 23:59:58.58", 1);
            db.insertInfo("A2", "2024-01-05 00:00:00.00", 2);
            db.insertInfo("A3", "2024-01-05 23:59:58.58", 3);
            db.insertInfo("A4", "2024-01-07 23:59:58.58", 4);
            db.insertInfo("A5", "2024-01-08 00:00:00.00", 5);

            // Both bounds are whole days: a start of 2024-01-05 includes that midnight and an end
            // of 2024-01-05 includes 23:59:58.58, while the tickets just before and after fall
            // outside.
            Assert.Equal(new[] { 2, 3 }, db.getData("2024-01-05", "2024-01-05").Select(t => t.folio));
            Assert.Equal(2, db.getCountTickets("2024-01-05", "2024-01-05"));
            Assert.Equal(new[] { 2, 3, 4 }, db.getData("2024-01-05", "2024-01-07").Select(t => t.folio));
            Assert.Equal(3, db.getCountTickets("2024-01-05", "2024-01-07"));
            // For a range with no tickets getData gives null but getCountTickets gives 0.
            Assert.Null(db.getData("2024-02-01", "2024-02-01"));
            Assert.Equal(0, db.getCountTickets("2024-02-01", "2024-02-01"));
            Assert.Equal(0, openDatabaseFiles());
        }
    }
}
