/*
 * Event handlers and helpers for the settings side of the main form. Most handlers save a
 * control's value as soon as the user leaves or clicks it, by passing a setting key and a string
 * to actualizarConfiguracion; checkboxes are saved as "1" or "0". The other handlers go through
 * the PLC, printer, pension and server objects to print sample tickets, open or close the serial
 * ports, export CSV files, delete ticket records and read space counts from a server. Form fields
 * carry state between handlers. For example, pathImg feeds the ticket built by
 * validarCamposImpresoraUSB, and portPrinter and connectionMadePrinter must be set by
 * conectarImpresora before btnPrintReport_Click will print.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Media;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BoleteraPrirenix.DBMySQL;
using BoleteraPrirenix.DBSQLite;
using BoleteraPrirenix.DBJson;
using BoleteraPrirenix.Printer;
using Newtonsoft.Json;

namespace BoleteraPrirenix
{
    public partial class frmPrincipal : Form
    {
        #region CargarImagen
        /// <summary>
        /// Copies the chosen logo into the local "images" folder as "logo" plus the original
        /// extension, so the stored path stays the same whatever file is picked. For example,
        /// C:\x\marca.png becomes images/logo.png.
        /// </summary>
        private void btnCargarImagen_Click(object sender, EventArgs e)
        {
            try
            {
                if (ofdCargarLogo.ShowDialog() == DialogResult.OK)
                {
                    string pathImgOrigen = ofdCargarLogo.FileName;

                    FileInfo f = new FileInfo(pathImgOrigen);

                    if (!System.IO.Directory.Exists("images")) //Si no existe el directorio lo creamos
                    {
                        System.IO.Directory.CreateDirectory("images");
                    }
                    pathImg = "images/logo" + f.Extension;
                    // File.Copy without the overwrite flag throws if the target exists, so an
                    // older logo with the same extension is deleted first, after the preview lets
                    // go of its file. A logo with a different extension is left on disk.
                    if (System.IO.File.Exists(pathImg)) //Checamos si el archivo que vamos a cargar ya existe
                    {
                        // Image.FromFile keeps its source file open until the image is disposed,
                        // so the preview is released first; otherwise the delete that follows
                        // could fail on a file still in use.
                        pbLogo.Image?.Dispose();
                        pbLogo.Image = null;
                        System.IO.File.Delete(pathImg);
                    }
                    System.IO.File.Copy(pathImgOrigen, pathImg);

                    // Pauses the UI thread for one full second between the copy and the load, and
                    // the form does not respond during that time.
                    Thread.Sleep(1000);

                    // The preview now holds images/logo.<ext> open. The next upload or delete has
                    // to dispose it again before that file can be replaced.
                    pbLogo.Image = Image.FromFile(pathImg);

                    // The saved path is relative, so it resolves against the process working
                    // directory and not necessarily against the executable's folder.
                    actualizarConfiguracion("generalRutaImagen", pathImg);
                }
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }
        #endregion CargarImagen

        #region EliminarImagen
        /// <summary>
        /// Clears the logo only from the preview and the settings. The copied file stays in the
        /// images folder and is replaced on the next upload with the same extension.
        /// </summary>
        private void btnEliminarImagen_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult res = MessageBox.Show("¿Desea eliminar el logo?\nNo aparecerá en el boleto.", "Pregunta", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                {
                    pbLogo.Image?.Dispose();
                    pbLogo.Image = null;
                    // "None" is the stored marker for no logo. validarCamposImpresoraUSB passes it
                    // on unchanged as Boletera.rutaImagen.
                    pathImg = "None";
                    actualizarConfiguracion("generalRutaImagen", pathImg);
                }
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }
        #endregion EliminarImagen

        #region ButtonVistaPrevia
        /// <summary>
        /// The preview and test buttons share one path: build a Boletera from the form, then hand
        /// it to printUsb.imprimir. They differ only in the flag stored in Boletera.ver, which is
        /// true here and false in btnProbar_Click.
        /// </summary>
        private void btnVistaPrevia_Click(object sender, EventArgs e)
        {
            try
            {
                // bol is a form field, so it keeps the last ticket built here. A null return means
                // a size field failed validation and the user has already seen the error message.
                bol = validarCamposImpresoraUSB(true);
                if (bol != null)
                {
                    printUsb.imprimir(bol);
                }
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }
        #endregion ButtonVistaPrevia

        #region ButtonProbarImpresora
        private void btnProbar_Click(object sender, EventArgs e)
        {
            try
            {
                bol = validarCamposImpresoraUSB(false);
                if (bol != null)
                {
                    printUsb.imprimir(bol);
                }
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }
        #endregion ButtonProbarImpresora

        #region Txt Ticket
        /// <summary>
        /// The ticket header fields are saved when focus leaves each box, not on every keystroke.
        /// Any text is accepted, including an empty string.
        /// </summary>
        private void txtBoletoNombre_Leave(object sender, EventArgs e)
        {
            actualizarConfiguracion("boletoNombre", txtBoletoNombre.Text);
        }
        private void txtBoletoDireccion_Leave(object sender, EventArgs e)
        {
            actualizarConfiguracion("boletoDireccion", txtBoletoDireccion.Text);
        }

        private void txtBoletoLeyenda_Leave(object sender, EventArgs e)
        {
            actualizarConfiguracion("boletoLeyenda", txtBoletoLeyenda.Text);
        }
        #endregion Txt Ticket

        #region rb codigo
        /// <summary>
        /// Barcode and QR use Click, so each writes its value only when the user picks that option.
        /// </summary>
        private void rbBarcode_Click(object sender, EventArgs e)
        {
            actualizarConfiguracion("generalCodigo", "barcode");
        }
        private void rbQRCode_Click(object sender, EventArgs e)
        {
            actualizarConfiguracion("generalCodigo", "qr");
        }
        /// <summary>
        /// This handler runs on CheckedChanged, which WinForms raises when the button becomes
        /// unchecked as well as when it becomes checked.
        /// </summary>
        private void rbNoUsarCodigo_CheckedChanged(object sender, EventArgs e)
        {
            actualizarConfiguracion("generalCodigo", "no codigo");
        }
        #endregion rb codigo


        private void cbmSerie_Leave(object sender, EventArgs e)
        {
            actualizarConfiguracion("generalSerie", cbmSerie.Text);
        }

        #region checkbox generales
        /// <summary>
        /// A checkbox toggles its Checked state before raising Click, so this handler reads the new
        /// state and saves "1" or "0" to match it.
        /// </summary>
        private void chkbIniciarAutomaticamente_Click(object sender, EventArgs e)
        {
            actualizarConfiguracion("generalIniciarAutomaticamente", chkbIniciarAutomaticamente.Checked == true ? "1" : "0");
        }
        private void chbImprimirBoletoDosVeces_Click(object sender, EventArgs e)
        {
            actualizarConfiguracion("imprimirBoletoDosVeces", chbImprimirBoletoDosVeces.Checked == true ? "1" : "0");
        }
        private void chbMostrarNumeroCodigo_CheckedChanged(object sender, EventArgs e)
        {
            actualizarConfiguracion("mostrarNumeroCodigo", chbMostrarNumeroCodigo.Checked == true ? "1" : "0");
        }
        /// <summary>
        /// Besides saving the setting, this swaps the start button for the virtual print button.
        /// Exactly one of the two stays visible.
        /// </summary>
        private void chbMostrarBotonVirtual_CheckedChanged(object sender, EventArgs e)
        {
            actualizarConfiguracion("mostrarBotonImprimirVirtual", chbMostrarBotonVirtual.Checked == true ? "1" : "0");
            if (chbMostrarBotonVirtual.Checked == true)
            {
                btnIniciar.Visible = false;
                btnImprimirVirtual.Visible = true;
            }
            else
            {
                btnIniciar.Visible = true;
                btnImprimirVirtual.Visible = false;
            }
        }
        #endregion checkbox generales

        #region TextBoxConfGenerales
        /// <summary>
        /// The pattern needs at least one digit, so an empty box fails the same way as "12a" does.
        /// On failure the box shows "0", but nothing is saved, and the setting keeps its earlier
        /// value. For example, typing "15" saves "15", while typing "1,5" shows the error and
        /// leaves the stored value untouched.
        /// </summary>
        private void txtTiempoImprimir_Leave(object sender, EventArgs e)
        {
            Regex regexNum = new Regex("^[0-9]+$");
            if (!regexNum.IsMatch(txtTiempoImprimir.Text))
            {
                showErrorMessage("El campo solo debe de contener números.");
                txtTiempoImprimir.Text = "0";
            }
            else
            {
                actualizarConfiguracion("generalTiempoBoleto", txtTiempoImprimir.Text);
            }
        }
        /// <summary>
        /// Uses the same digits-only rule as the print time above, applied to the
        /// tiempoSubirBarrera setting. Bad input resets the box to "0" without saving it.
        /// </summary>
        private void txtEspera_Leave(object sender, EventArgs e)
        {
            Regex regexNum = new Regex("^[0-9]+$");
            if (!regexNum.IsMatch(txtEspera.Text))
            {
                showErrorMessage("El campo solo debe de contener números.");
                txtEspera.Text = "0";
            }
            else
            {
                actualizarConfiguracion("tiempoSubirBarrera", txtEspera.Text);
            }
        }
        #endregion TextBoxConfGenerales

        /// <summary>
        /// The sound test button is enabled only while sound is active, which keeps plc.sonar from
        /// being triggered while sound is switched off.
        /// </summary>
        private void chkbActivarSonido_Click(object sender, EventArgs e)
        {
            if (chkbActivarSonido.Checked)
            {
                btnProbarSonido.Enabled = true;
            }
            else
            {
                btnProbarSonido.Enabled = false;
            }
            actualizarConfiguracion("generalActivarSonido", chkbActivarSonido.Checked == true ? "1" : "0");
        }

        #region UsarServidorWeb
        /// <summary>
        /// The space-validation controls are shown only while the web server option is checked.
        /// </summary>
        private void chbUsarServidorWeb_Click(object sender, EventArgs e)
        {
            actualizarConfiguracion("usarServidorWeb", chbUsarServidorWeb.Checked == true ? "1" : "0");
            if (chbUsarServidorWeb.Checked)
            {
                chkValidarEspacios.Visible = true;
                gbValidarEspacios.Visible = true;
                lblEspacionPrincipal.Visible = true;
            }
            else
            {
                chkValidarEspacios.Visible = false;
                gbValidarEspacios.Visible = false;
                lblEspacionPrincipal.Visible = false;
            }
            // This always clears the validate-spaces box, whichever way the web server option
            // went. If that box was checked, its CheckedChanged handler runs, saves
            // validarEspacios as "0" and resets the space labels to 0.
            chkValidarEspacios.Checked = false;
        }
        #endregion UsarServidorWeb

        #region SonarProbar
        private void btnProbarSonido_Click(object sender, EventArgs e)
        {
            try
            {
                // Asks the PLC object to sound, passing the current time. Any failure from the PLC
                // layer is shown as an error message.
                plc.sonar(DateTime.Now);
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }
        #endregion SonarProbar

        #region ConfigurarTicket
        /// <summary>
        /// Prints a report over a date range, passing the header, series and ticket options
        /// currently on the form to the printer object.
        /// </summary>
        private void btnPrintReport_Click(object sender, EventArgs e)
        {
            try
            {
                string desde = "";
                string hasta = "";
                // The two pickers are compared including their time of day, then formatted as
                // yyyy-MM-dd. If Desde is later than Hasta, the dates are swapped, so desde is
                // always the earlier day.
                if (this.dtpDesde.Value > this.dtpHasta.Value)
                {
                    hasta = this.dtpDesde.Value.ToString("yyyy-MM-dd");
                    desde = this.dtpHasta.Value.ToString("yyyy-MM-dd");
                }
                else
                {
                    desde = this.dtpDesde.Value.ToString("yyyy-MM-dd");
                    hasta = dtpHasta.Value.ToString("yyyy-MM-dd");
                }
                // Prints only after conectarImpresora has opened portPrinter and set
                // connectionMadePrinter. Otherwise the user just sees a message.
                if (this.connectionMadePrinter)
                {
                    this.printer.printReport(this.portPrinter, this.txtBoletoNombre.Text, this.txtBoletoDireccion.Text, this.cbmSerie.Text, this.rbQRCode.Checked, this.chkbTakeTicketMonitor.Checked, this.chkbStatusPaper.Checked, desde, hasta);
                }
                else
                {
                    this.showErrorMessage("Impresora no conectada.");
                }
            }
            catch (Exception ex)
            {
                this.showErrorMessage(ex.Message);
            }
        }
        #endregion Boletera

        #region BaseDeDatos
        /// <summary>
        /// Has three outcomes. Yes backs up and then deletes, and shows the backup path returned by
        /// deleteTickets(true). No deletes without a backup. Cancel leaves the records untouched.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult res = MessageBox.Show("Este proceso va a eliminar todos los registros en la base de datos y no se podrá revertir,¿Desea hacer un respaldo?", "Advertencia", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                if (res == DialogResult.Yes)
                {
                    string path = plc.deleteTickets(true);
                    showInformationMessage("Respaldo en: " + path);
                }
                else if (res == DialogResult.No)
                {
                    plc.deleteTickets(false);
                    showInformationMessage("Base de datos eliminada");
                }
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                string desde = "";
                string hasta = "";
                // Uses the same ordering as the report: the earlier picker date always becomes
                // desde.
                if (this.dtpDesde.Value > this.dtpHasta.Value)
                {
                    hasta = this.dtpDesde.Value.ToString("yyyy-MM-dd");
                    desde = this.dtpHasta.Value.ToString("yyyy-MM-dd");
                }
                else
                {
                    desde = this.dtpDesde.Value.ToString("yyyy-MM-dd");
                    hasta = this.dtpHasta.Value.ToString("yyyy-MM-dd");
                }
                // exportCSV writes the file itself and returns its file name under "nombre" and
                // its current location under "ruta". A null return is reported as a missing
                // database.
                Dictionary<string, string> fileData = this.plc.exportCSV(desde, hasta);
                if (fileData != null)
                {
                    FolderBrowserDialog fbd = new FolderBrowserDialog();
                    fbd.Description = "Exportar archivo CSV a:";
                    string newPath = "";
                    // If the folder dialog is cancelled, no move happens, newPath stays empty and
                    // the file remains where exportCSV wrote it.
                    if (fbd.ShowDialog() == DialogResult.OK)
                    {
                        newPath = fbd.SelectedPath + "\\" + fileData["nombre"];
                        // File.Move throws if a file with the same name already exists in the
                        // chosen folder, and the catch below shows that error.
                        File.Move(fileData["ruta"], newPath);
                    }
                    showInformationMessage("Archivo CSV creado en: \n" + newPath);
                }
                else
                {
                    showErrorMessage("Base de datos no encontrada.");
                }
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }
        #endregion BaseDeDatos

        #region Pulsos
        /// <summary>
        /// Writes pulsos directly through mConf.updateConf instead of actualizarConfiguracion, then
        /// updates the label without reading the value back.
        /// </summary>
        private void btnReiniciar_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult res = MessageBox.Show("Se va a reiniciar el número de pulsos a 0,\n¿Desea continuar?", "Pregunta", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                {
                    Dictionary<string, string> pul = new Dictionary<string, string>();
                    pul.Add("pulsos", "0");
                    mConf.updateConf(pul);
                    lblPulsos.Text = "Pulsos: 0";
                }
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Refreshes the pulse count from the settings each time focus enters the ticket machine
        /// group box, so the label shows the stored value and not a cached one.
        /// </summary>
        private void gbBoletera_Enter(object sender, EventArgs e)
        {
            try
            {
                int pulsos = mConf.obtPulsos();
                lblPulsos.Text = "Pulsos: " + pulsos;
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }
        #endregion Pulsos

        /// <summary>
        /// async void timer handler. The query is awaited, so the label update runs back on the UI
        /// thread.
        /// </summary>
        private async void timerEspacios_Tick(object sender, EventArgs e)
        {
            try
            {
                // Any failure is swallowed, including a null model, which throws on the property
                // read. In that case the label keeps its previous text until a later tick
                // succeeds.
                ModelEspacios m = await rEspacios.consultarEspacios(txtIpServidor.Text);
                lblEspacionPrincipal.Text = "Disponibles: " + m.espaciosDisponibles;
            }
            catch
            {

            }
        }

        #region Al hacer clic en las opciones de tipo pensiones
        /// <summary>
        /// Tab page 0 holds the local pension settings and page 1 the server settings. Both server
        /// modes share page 1 and only differ in which fields are shown.
        /// </summary>
        private void rbLocal_Click(object sender, EventArgs e)
        {
            actualizarConfiguracion("generalTipoPension", "local");
            tbcConfigurarPensiones.SelectedIndex = 0;
            gbValidarEspacios.Visible = false;
            chkValidarEspacios.Visible = false;
        }

        /// <summary>
        /// Direct server mode needs the port, user, password and upload/export buttons. It hides
        /// the space-validation controls, which the web server checkbox shows.
        /// </summary>
        private void rbServidor_Click(object sender, EventArgs e)
        {
            actualizarConfiguracion("generalTipoPension", "servidor");
            tbcConfigurarPensiones.SelectedIndex = 1;
            lblPuertoServidor.Visible = true;
            txtPuertoServidor.Visible = true;
            lblUsuario.Visible = true;
            txtUsuario.Visible = true;
            lblContrasena.Visible = true;
            txtContrasena.Visible = true;
            this.btnExportarServidor.Visible = true;
            this.btnSubirServidor.Visible = true;
            gbValidarEspacios.Visible = false;
            chkValidarEspacios.Visible = false;
            lblEspacionPrincipal.Visible = false;
        }
        /// <summary>
        /// Web server mode hides the port and credential fields and the upload and export buttons.
        /// This handler runs on CheckedChanged, so it also runs when the option becomes unchecked.
        /// </summary>
        private void rbServidorWeb_CheckedChanged(object sender, EventArgs e)
        {
            actualizarConfiguracion("generalTipoPension", "servidorweb");
            tbcConfigurarPensiones.SelectedIndex = 1;
            lblPuertoServidor.Visible = false;
            txtPuertoServidor.Visible = false;
            lblUsuario.Visible = false;
            txtUsuario.Visible = false;
            lblContrasena.Visible = false;
            txtContrasena.Visible = false;
            this.btnExportarServidor.Visible = false;
            this.btnSubirServidor.Visible = false;
        }
        #endregion Al hacer clic en las opciones de tipo pensiones

        #region Pensiones al servidor remoto

        /// <summary>
        /// The button and the Enter key in the licence box reach the same validarLicencia call.
        /// </summary>
        private void btnValidarLicencia_Click(object sender, EventArgs e)
        {
            validarLicencia();
        }

        private void txtLicencia_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                validarLicencia();
            }
        }

        /// <summary>
        /// Pressing Enter in the pension box validates it the same way the button does.
        /// </summary>
        private void txtPension_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                validarPension();
            }
        }

        private void btnValidarPension_Click(object sender, EventArgs e)
        {
            validarPension();
        }
        #endregion Pensiones al servidor remoto

        #region Configurar pensiones
        /// <summary>
        /// guardarPensiones gets "local" here and "servidor" from btnSubirServidor_Click. That
        /// string selects the destination.
        /// </summary>
        private void btnCargarBDJson_Click(object sender, EventArgs e) //Pensiones locales
        {
            try
            {
                guardarPensiones("local");
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }

        private void btnExportar_Click(object sender, EventArgs e) //Exportar CSV Pensiones locales
        {
            try
            {
                List<string> list = mPen.pensiones();
                // The second-resolution timestamp makes each export's file name unique, unless two
                // exports happen within the same second.
                string currentdate = DateTime.Now.ToString("yyyyMMddHHmmss");
                string nombreArchivo = "export" + currentdate + "_pensiones.csv";
                // Each pension is wrapped in single quotes and followed by a trailing comma. For
                // example, a list holding A12 and B7 produces "pensiones,\n'A12',\n'B7',\n".
                string csv = "pensiones,\n";
                foreach (string a in list)
                {
                    csv += "'" + a + "',\n";
                }
                if (list != null)
                {
                    FolderBrowserDialog fbd = new FolderBrowserDialog();
                    fbd.Description = "Exportar archivo CSV a:";
                    string newPath = "";
                    if (fbd.ShowDialog() == DialogResult.OK)
                    {
                        newPath = fbd.SelectedPath + "\\" + nombreArchivo;
                        // The file is created in the working directory first and then moved into
                        // the chosen folder. If the dialog is cancelled, no file is written at
                        // all.
                        using (var fs = File.Create(nombreArchivo))
                        {
                            byte[] info = new UTF8Encoding(true).GetBytes(csv);
                            fs.Write(info, 0, info.Length);
                        }
                        // Path.GetFullPath resolves the file name against the current working
                        // directory, which is the same place File.Create wrote it.
                        File.Move(Path.GetFullPath(nombreArchivo), newPath);
                        showInformationMessage("Archivo CSV creado en: \n" + newPath);
                    }
                }
                else
                {
                    showErrorMessage("No se encontraron pensiones.");
                }
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }
        #endregion Configurar pensiones

        private void btnProbarConexion_Click(object sender, EventArgs e) //Probar conexion Servidor
        {
            try
            {
                // Pings the address before anything else. If the ping fails, only a warning is
                // shown and no connection is attempted.
                if (hacerPing(txtIpServidor.Text))
                {
                    // Only direct server mode opens a connection with the typed credentials and
                    // reads the pension count. Web server mode reports success on the ping alone.
                    // If neither mode is selected, a successful ping shows nothing.
                    if (rbServidor.Checked == true)
                    {
                        ConfiguracionServidor r = new ConfiguracionServidor();
                        r.ipServidor = txtIpServidor.Text;
                        r.portServidor = txtPuertoServidor.Text;
                        r.username = txtUsuario.Text;
                        r.password = txtContrasena.Text;
                        string numPensiones = mPSer.obtCantPensiones(r);
                        showInformationMessage("Conectado al servidor.\nCantidad de pensiones: " + numPensiones);
                    }
                    else if (rbServidorWeb.Checked == true)
                    {
                        showInformationMessage("Conectado al servidor.");
                    }
                }
                else
                {
                    showWarningMessage("No se encontró el servidor.");
                }
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }
        private void btnSubirServidor_Click(object sender, EventArgs e) //Configurar Pensiones enviar pensiones al servidor
        {
            try
            {
                guardarPensiones("servidor");
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }

        private void btnExportarServidor_Click(object sender, EventArgs e) //Exportar CSV Pensiones Servidor
        {
            try
            {
                // The credentials are read from the text boxes at click time, not from the saved
                // settings, so unsaved edits are used.
                ConfiguracionServidor r = new ConfiguracionServidor();
                r.ipServidor = txtIpServidor.Text;
                r.portServidor = txtPuertoServidor.Text;
                r.username = txtUsuario.Text;
                r.password = txtContrasena.Text;
                List<TBPensionesServidor> list = mPSer.obtPensiones(r);
                string currentdate = DateTime.Now.ToString("yyyyMMddHHmmss");
                string nombreArchivo = "export" + currentdate + "_pensiones.csv";
                // Adds a state column after each quoted pension. For example, pension A12 with
                // estado 1 produces the row "'A12',1,\n".
                string csv = "pensiones,estado,\n";
                foreach (TBPensionesServidor a in list)
                {
                    csv += "'" + a.pension + "'," + a.estado + ",\n";
                }

                if (list != null)
                {
                    FolderBrowserDialog fbd = new FolderBrowserDialog();
                    fbd.Description = "Exportar archivo CSV a:";
                    string newPath = "";
                    if (fbd.ShowDialog() == DialogResult.OK)
                    {
                        newPath = fbd.SelectedPath + "\\" + nombreArchivo;
                        // Uses the same write-then-move steps as the local export: create in the
                        // working directory, then move to the selected folder.
                        using (var fs = File.Create(nombreArchivo))
                        {
                            byte[] info = new UTF8Encoding(true).GetBytes(csv);
                            fs.Write(info, 0, info.Length);
                        }
                        File.Move(Path.GetFullPath(nombreArchivo), newPath);
                        showInformationMessage("Archivo CSV creado en: \n" + newPath);
                    }
                }
                else
                {
                    showErrorMessage("No se encontraron pensiones.");
                }
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }

        private void txtIpServidor_Leave(object sender, EventArgs e)
        {
            try
            {
                // The address is saved as typed. Nothing checks its format before it is used by
                // ping, the space query and the virtual ticket.
                actualizarConfiguracion("servidorIpServidor", txtIpServidor.Text);
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }

        private void txtPuertoServidor_Leave(object sender, EventArgs e)
        {
            try
            {
                // soloNumeros rejects empty text, signs and spaces. A digit string too long for an
                // int makes int.Parse throw OverflowException, which is shown by the catch.
                if (soloNumeros(txtPuertoServidor.Text))
                {
                    int puerto = int.Parse(txtPuertoServidor.Text);
                    // Only 1 to 65535 is saved. For example, "70000" shows the range error and
                    // clears the box, and the earlier saved port stays as it was.
                    if (puerto > 0 && puerto <= 65535)
                    {
                        actualizarConfiguracion("servidorPuerto", txtPuertoServidor.Text);
                    }
                    else
                    {
                        showErrorMessage("El puerto debe estar entre 0 y 65535.");
                        txtPuertoServidor.Text = "";
                    }
                }
                else
                {
                    showErrorMessage("Ingrese un puerto válido.");
                    txtPuertoServidor.Text = "";
                }
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// The user name and password are saved the same way as every other text setting, when
        /// focus leaves the box.
        /// </summary>
        private void txtUsuario_Leave(object sender, EventArgs e)
        {
            actualizarConfiguracion("servidorUsuario", txtUsuario.Text);
        }

        private void txtContrasena_Leave(object sender, EventArgs e)
        {
            actualizarConfiguracion("servidorContrasena", txtContrasena.Text);
        }

        private void chbValidarVehiculoAdentro_Click(object sender, EventArgs e)
        {
            actualizarConfiguracion("validarVehiculoAdentro", chbValidarVehiculoAdentro.Checked == true ? "1" : "0");
        }

        private void chbRegMovPensiones_CheckedChanged(object sender, EventArgs e)
        {
            actualizarConfiguracion("regMovPensiones", chbRegMovPensiones.Checked == true ? "1" : "0");
        }

        /// <summary>
        /// async void: an exception from the server query after the await is caught here and shown.
        /// </summary>
        private async void chkValidarEspacios_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The setting is saved before the query. If the server call then fails, the saved
                // "1" stays and only the error message appears.
                actualizarConfiguracion("validarEspacios", chkValidarEspacios.Checked == true ? "1" : "0");
                if (chkValidarEspacios.Checked)
                {
                    // Task.Run unwraps the Task returned by consultarEspacios. The await resumes
                    // on the UI thread, which is where the three labels are written.
                    ModelEspacios m = await Task.Run(() => rEspacios.consultarEspacios(txtIpServidor.Text));
                    lblTotalEspacios.Text = "Total: " + m.espacioTotal;
                    lblEspaciosDisponibles.Text = "Disponibles: " + m.espaciosDisponibles;
                    lblEspacionPrincipal.Text = "Disponibles: " + m.espaciosDisponibles;
                }
                else
                {
                    // Unchecking resets every space label to zero without contacting the server.
                    lblTotalEspacios.Text = "Total: 0";
                    lblEspaciosDisponibles.Text = "Disponibles: 0";
                    lblEspacionPrincipal.Text = "Disponibles: 0";
                }
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }
        private void btnBoletoVirtual_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes the server address and the web server flag to the PLC object and shows
                // the returned code in the text box.
                txtBoletoVirtual.Text = plc.obtBoletoVirtual(txtIpServidor.Text, chbUsarServidorWeb.Checked);
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }


        /// <summary>
        /// Toggles the PLC serial connection depending on connectionMadePLC. The main panel and the
        /// second panel each have their own port box, baud box, button and status label, and both
        /// sets are updated together.
        /// </summary>
        private void conectarPLC() //btnConectarPLC
        {
            if (!connectionMadePLC)
            {
                // This runs first, so if the port cannot be opened, or the baud text is not a
                // number, it throws and leaves every control and the flag unchanged.
                portPLC = comPort.connection(cmbPuertoCOMPLC.Text, int.Parse(cmbBaudratePLC.Text));
                btnConectarPLC.Text = "Desconectar";
                btnConectarPLC2.Text = "Desconectar";
                lblConnectionStatusPLC.Text = "Estado: PLC Conectado";
                lblEstadoPLC2.Text = "Estado: PLC Conectado";
                lblConnectionStatusPLC.ForeColor = Color.Green;
                lblEstadoPLC2.ForeColor = Color.Green;
                connectionMadePLC = true;
                cmbPuertoCOMPLC.Enabled = false;
                cbPuertoCOMPLC2.Enabled = false;
                cmbBaudratePLC.Enabled = false;
                cbBaudratePLC2.Enabled = false;
                // Connecting unlocks the controls handled by desbloquearAlgunosElementos, and
                // disconnecting locks them again through bloquearAlgunosElementos.
                desbloquearAlgunosElementos();
            }
            else
            {
                comPort.closePort(portPLC);
                btnConectarPLC.Text = "Conectar";
                btnConectarPLC2.Text = "Conectar";
                lblConnectionStatusPLC.Text = "Estado: PLC Desconectado";
                lblEstadoPLC2.Text = "Estado: PLC Desconectado";
                lblConnectionStatusPLC.ForeColor = Color.Red;
                lblEstadoPLC2.ForeColor = Color.Red;
                connectionMadePLC = false;
                cmbPuertoCOMPLC.Enabled = true;
                cbPuertoCOMPLC2.Enabled = true;
                cmbBaudratePLC.Enabled = true;
                cbBaudratePLC2.Enabled = true;
                bloquearAlgunosElementos();
            }
        }
        /// <summary>
        /// Toggles the printer serial connection and mirrors the state on both panels. While
        /// connected, the COM/USB choice and the port settings are locked, and only then is the
        /// test button enabled.
        /// </summary>
        private void conectarImpresora() //btnConnectPrinter
        {
            if (!connectionMadePrinter)
            {
                // Any failure to open the port or convert the baud text happens here, before the
                // flag or any control changes.
                portPrinter = comPort.connection(cmbPortCOMPrinter.Text, Convert.ToInt32(cmbBaudratePrinter.Text));
                btnConnectPrinter.Text = "Desconectar";
                btnConectarImpresora2.Text = "Desconectar";
                lblConnectionPrinter.Text = "Estado: Impresora Conectada";
                lblEstadoImpresora2.Text = "Estado: Impresora Conectada";
                lblConnectionPrinter.ForeColor = Color.Green;
                lblEstadoImpresora2.ForeColor = Color.Green;
                connectionMadePrinter = true;
                cmbPortCOMPrinter.Enabled = false;
                cmbBaudratePrinter.Enabled = false;
                cbPuertoImpresora2.Enabled = false;
                cbBaudrateImpresora2.Enabled = false;
                rbImpresoraCOM.Enabled = false;
                rbImpresoraUSB.Enabled = false;
                btnProbarImpresora.Enabled = true;
            }
            else
            {
                comPort.closePort(portPrinter);
                btnConnectPrinter.Text = "Conectar";
                btnConectarImpresora2.Text = "Conectar";
                lblConnectionPrinter.Text = "Estado: Impresora Desconectada";
                lblEstadoImpresora2.Text = "Estado: Impresora Desconectada";
                lblConnectionPrinter.ForeColor = Color.Red;
                lblEstadoImpresora2.ForeColor = Color.Red;
                connectionMadePrinter = false;
                cmbPortCOMPrinter.Enabled = true;
                cmbBaudratePrinter.Enabled = true;
                cbPuertoImpresora2.Enabled = true;
                cbBaudrateImpresora2.Enabled = true;
                rbImpresoraCOM.Enabled = true;
                rbImpresoraUSB.Enabled = true;
                btnProbarImpresora.Enabled = false;
            }
        }
        /// <summary>
        /// Appends the serial port names returned by comPort. Existing items are not removed, so
        /// calling it twice on the same box lists each port twice.
        /// </summary>
        private void fillComboBoxPorts(ComboBox box)
        {
            string[] ports = comPort.getPortsName();
            if (ports != null)
            {
                foreach (var item in ports)
                {
                    box.Items.Add(item);
                }
            }
        }
        /// <summary>
        /// Fills the box with the names of all installed Windows printers, trimmed. It also keeps
        /// any items already present.
        /// </summary>
        private void impresoras(ComboBox box)
        {
            for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
            {
                box.Items.Add(PrinterSettings.InstalledPrinters[i].Trim());
            }
        }

        /// <summary>
        /// Returns true only for one or more ASCII digits. An empty string, "-5", " 5" and "5.0"
        /// all return false.
        /// </summary>
        private bool soloNumeros(string data)
        {
            Regex regexNum = new Regex("^[0-9]+$");
            return regexNum.IsMatch(data);
        }
        /// <summary>
        /// Checks paper size, then font size, then code size, each for digits only and a value
        /// above 0, and returns null after showing the message for the first check that fails. For
        /// example, tamPapel "0" gives the paper message and nothing is printed.
        /// </summary>
        private Boletera validarCamposImpresoraUSB(bool enviarImpresora)
        {
            Boletera b = new Boletera();
            DateTime today = DateTime.Now;
            if (this.soloNumeros(this.txtTamPapel.Text) && int.Parse(this.txtTamPapel.Text) > 0)
            { // ANCHO PAPEL
                if (this.soloNumeros(this.txtTamFuente.Text) && int.Parse(this.txtTamFuente.Text) > 0)
                { // TAMAÑO LETRA
                    if (this.soloNumeros(this.txtTamCodigo.Text) && int.Parse(this.txtTamCodigo.Text) > 0)
                    { // TAMAÑO CÓDIGO
                        b.impresoraNombre = this.cbImpresoras.Text;

                        // These fields are not checked above, so a non-numeric value makes
                        // int.Parse throw FormatException. The preview and test buttons catch it
                        // and show its message.
                        b.anchoPapel = int.Parse(this.txtAnchoPapel.Text);
                        b.tamPapel = int.Parse(this.txtTamPapel.Text);
                        b.tamFont = int.Parse(this.txtTamFuente.Text);
                        b.tamCodigo = int.Parse(this.txtTamCodigo.Text);
                        b.rutaImagen = this.pathImg;
                        b.anchoImagen = int.Parse(this.txtAnchoImagen.Text);
                        b.altoImagen = int.Parse(this.txtAltoImagen.Text);
                        b.ver = enviarImpresora;
                        b.activarSonido = this.chkbActivarSonido.Checked;
                        b.nombre = this.txtBoletoNombre.Text;
                        b.direccion = this.txtBoletoDireccion.Text;
                        b.leyenda = this.txtBoletoLeyenda.Text;
                        b.serie = this.cbmSerie.Text;
                        b.tiempoEspera = int.Parse(this.txtTiempoImprimir.Text);
                        b.entrada = today;
                        b.qrCode = this.rbQRCode.Checked;
                        // The sample ticket uses the current time, folio 1 and the selected series
                        // to build its code, along with the fixed footer below.
                        b.codigo = plc.getInfoCode(today, 1, this.cbmSerie.Text);
                        b.foot = "Folio 1 - A";
                        // Web server use requires both the web server pension mode and the web
                        // server checkbox. Otherwise the server address is sent as an empty
                        // string.
                        b.usarServidorWeb = rbServidorWeb.Checked && chbUsarServidorWeb.Checked;
                        b.ipServidor = b.usarServidorWeb ? txtIpServidor.Text : "";
                        b.tiempoSubir = int.Parse(txtEspera.Text);
                        b.validarEspacios = chkValidarEspacios.Checked;
                        b.imprimirBoletoDosVeces = chbImprimirBoletoDosVeces.Checked;
                        b.mostrarNumeroCodigo = chbMostrarNumeroCodigo.Checked;
                        return b;

                    }
                    else
                    {
                        this.showErrorMessage("El tamaño de la código solo debe de contener números mayores a 0.");
                    }
                }
                else
                {
                    this.showErrorMessage("El tamaño de la fuente solo debe de contener números mayores a 0.");
                }
            }
            else
            {
                this.showErrorMessage("El tamaño del papel solo debe de contener números mayores a 0.");
            }
            return null;
        }
        /// <summary>
        /// Linear scan of a snapshot of all running processes. A process that exits after the
        /// snapshot is taken still counts as existing.
        /// </summary>
        private bool processExists(int pid)
        {
            Process[] procesos = Process.GetProcesses();
            foreach (Process item in procesos)
            {
                if (item.Id == pid)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Disables the connection, printer, ticket and general settings controls on both panels,
        /// including those covered by bloquearAlgunosElementos. Nothing in this method re-enables
        /// them.
        /// </summary>
        private void lockControls()
        {
            cmbPuertoCOMPLC.Enabled = false;
            cmbBaudratePLC.Enabled = false;
            cmbPortCOMPrinter.Enabled = false;
            cmbBaudratePrinter.Enabled = false;
            btnConectarPLC.Enabled = false;
            btnConnectPrinter.Enabled = false;
            //GBCOMPLC2
            cbPuertoCOMPLC2.Enabled = false;
            cbBaudratePLC2.Enabled = false;
            btnConectarPLC2.Enabled = false;
            //GBImpresora
            cbImpresoras.Enabled = false;
            btnVistaPrevia.Enabled = false;
            btnProbar.Enabled = false;
            txtTamPapel.Enabled = false;
            txtAnchoPapel.Enabled = false;
            txtTamFuente.Enabled = false;
            txtTamCodigo.Enabled = false;
            //GBConfiguracionGeneral
            bloquearAlgunosElementos();
            rbImpresoraCOM.Enabled = false;
            rbImpresoraUSB.Enabled = false;
            btnProbarImpresora.Enabled = false;
            cbPuertoImpresora2.Enabled = false;
            cbBaudrateImpresora2.Enabled = false;
            btnConectarImpresora2.Enabled = false;
            //GBTicket
            txtBoletoNombre.Enabled = false;
            txtBoletoDireccion.Enabled = false;
            txtBoletoLeyenda.Enabled = false;
            txtAnchoImagen.Enabled = false;
            txtAltoImagen.Enabled = false;
            btnCargarImagen.Enabled = false;
            btnEliminarImagen.Enabled = false;
            rbBarcode.Enabled = false;
            rbQRCode.Enabled = false;
            rbNoUsarCodigo.Enabled = false;
            cbmSerie.Enabled = false;
            chbMostrarBotonVirtual.Enabled = false;
            chbMostrarNumeroCodigo.Enabled = false;
            chbImprimirBoletoDosVeces.Enabled = false;
            chkbStatusPaper.Enabled = false;
            chkbTakeTicketMonitor.Enabled = false;
            txtTiempoImprimir.Enabled = false;
            chkbIniciarAutomaticamente.Enabled = false;
            chkbActivarSonido.Enabled = false;
            txtEspera.Enabled = false;
            chkValidarEspacios.Enabled = false;
        }
    }
}
