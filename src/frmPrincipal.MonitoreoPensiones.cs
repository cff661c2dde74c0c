/*
 * Runs a parking ticket machine's screen: it starts and stops a background thread that runs the
 * PLC monitor with either a serial or a USB ticket printer, and it enables or disables the setup
 * controls around that. It also checks pension passes against a local store, a MySQL server or a
 * web service, and for a valid pass it fires a relay and plays a sound. A license check decides
 * whether the pension controls show, and pension lists can be imported from a JSON file. The
 * fields monPLC, thrPLC, connectionMadePLC and connectionMadePrinter carry state between calls, so
 * the ports must be connected before iniciar starts the monitor, and a second iniciar call stops
 * it.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Runtime;
using System.Threading;
using System.Windows.Forms;
using BoleteraPrirenix;
using BoleteraPrirenix.ConnectionCOM;
using BoleteraPrirenix.DBJson;
using BoleteraPrirenix.DBMySQL;
using BoleteraPrirenix.DBSQLite;
using BoleteraPrirenix.PLC;

namespace BoleteraPrirenix
{
    public partial class frmPrincipal : Form
    {
        /// <summary>
        /// Re-enables every setup control that the running monitor keeps off, and it is called when
        /// the monitor stops. The sound test button comes back only when sound is switched on, so a
        /// stopped monitor with sound off keeps that button disabled.
        /// </summary>
        private void unlockControls()
        {
            cmbPuertoCOMPLC.Enabled = true;
            cmbBaudratePLC.Enabled = true;

            cmbPortCOMPrinter.Enabled = true;
            cmbBaudratePrinter.Enabled = true;

            btnConectarPLC.Enabled = true;
            btnConnectPrinter.Enabled = true;

            //ayudantePLC
            cbPuertoCOMPLC2.Enabled = true;
            cbBaudratePLC2.Enabled = true;
            btnConectarPLC2.Enabled = true;

            //->impresora usb
            cbImpresoras.Enabled = true;
            btnVistaPrevia.Enabled = true;
            btnProbar.Enabled = true;

            // settings de impresora (tamaño y fuente)
            txtTamPapel.Enabled = true;
            txtAnchoPapel.Enabled = true;
            txtTamFuente.Enabled = true;
            txtTamCodigo.Enabled = true;

            // Re-enables the relay test, the manual command box and the printer test. These are
            // the same controls that bloquearAlgunosElementos disables.
            desbloquearAlgunosElementos();

            rbImpresoraCOM.Enabled = true;
            rbImpresoraUSB.Enabled = true;
            btnProbarImpresora.Enabled = true;
            cbPuertoImpresora2.Enabled = true;
            cbBaudrateImpresora2.Enabled = true;
            btnConectarImpresora2.Enabled = true;

            txtBoletoNombre.Enabled = true;
            txtBoletoDireccion.Enabled = true;
            txtBoletoLeyenda.Enabled = true;
            rbBarcode.Enabled = true;
            rbQRCode.Enabled = true;
            rbNoUsarCodigo.Enabled = true;
            cbmSerie.Enabled = true;

            //baseDatos de imagen
            txtAnchoImagen.Enabled = true;
            txtAltoImagen.Enabled = true;

            btnCargarImagen.Enabled = true;
            btnEliminarImagen.Enabled = true;

            chbMostrarBotonVirtual.Enabled = true;
            chbMostrarNumeroCodigo.Enabled = true;
            chbImprimirBoletoDosVeces.Enabled = true;

            chkbStatusPaper.Enabled = true;
            chkbTakeTicketMonitor.Enabled = true;
            txtTiempoImprimir.Enabled = true;
            txtEspera.Enabled = true;
            chkbIniciarAutomaticamente.Enabled = true;
            chkbActivarSonido.Enabled = true;

            if (chkbActivarSonido.Checked) {
                btnProbarSonido.Enabled = true;
            }

            chkValidarEspacios.Enabled = true;
        }

        /// <summary>
        /// Disables the relay test, the manual command controls and the printer test.
        /// desbloquearAlgunosElementos undoes exactly this set of controls, so any control added to
        /// one method should be added to the other.
        /// </summary>
        private void bloquearAlgunosElementos()
        {

            rbRelevador1.Enabled = false;
            rbRelevador2.Enabled = false;
            btnProbarRelevador.Enabled = false;

            txtComando.Enabled = false;
            btnEnviar.Enabled = false;
            btnLimpiar.Enabled = false;

            btnProbarImpresora.Enabled = false;
        }

        private void desbloquearAlgunosElementos()
        {
            rbRelevador1.Enabled = true;
            rbRelevador2.Enabled = true;
            btnProbarRelevador.Enabled = true;

            txtComando.Enabled = true;
            btnEnviar.Enabled = true;
            btnLimpiar.Enabled = true;

            btnProbarImpresora.Enabled = true;
        }

        /// <summary>
        /// Starts or stops the monitor, depending on monPLC. To start, it picks the serial printer
        /// path or the USB printer path, builds a thread for plc.initMonitor, locks the form and
        /// then starts the thread. To stop, it unlocks the form and shuts that thread down. Every
        /// failure is shown in a message box rather than thrown.
        /// </summary>
        private void iniciar()
        {
            try
            {
                if (monPLC == false)
                {
                    // A port is connected here, as its Conectar button does, only when no
                    // connection has been made yet; a port that fails to open throws to the catch
                    // below instead of starting the thread.
                    if (connectionMadePLC == false)
                    {
                        conectarPLC();
                    }
                    if (connectionMadePrinter == false && rbImpresoraCOM.Checked) {
                        conectarImpresora();
                    }
                    // The serial path needs both ports open and the COM radio selected. If COM is
                    // selected but the printer port failed to open, neither branch applies and the
                    // final else shows the error text.
                    if (connectionMadePLC == true && connectionMadePrinter == true && rbImpresoraCOM.Checked)
                    {
                        bool usarServidorWeb = rbServidorWeb.Checked && chbUsarServidorWeb.Checked;
                        string ip = usarServidorWeb ? txtIpServidor.Text : "";
                        
                        // An empty address or legend is sent as the literal "no" instead of an
                        // empty string. For example, a blank legend box reaches initMonitor as
                        // "no".
                        string direccionEstacionamiento = "no";
                        string leyenda = "no";
                        string serie = cbmSerie.Text;
                        if (txtBoletoDireccion.Text.Length > 0)
                        {
                            direccionEstacionamiento = txtBoletoDireccion.Text;
                        }
                        if (txtBoletoLeyenda.Text.Length > 0)
                        {
                            leyenda = txtBoletoLeyenda.Text;
                        }
                        // Every form value is read here on the UI thread and captured by the
                        // lambda, so the monitor thread never touches the controls. The int.Parse
                        // and Convert.ToInt32 calls throw on non-numeric text and fall to the
                        // catch, before anything is locked or any thread starts.
                        string nombre = txtBoletoNombre.Text;
                        // QR is checked before barcode, so QR wins when both are checked. When
                        // neither is checked the value is "no codigo", which also covers
                        // rbNoUsarCodigo.
                        string tipoCodigo = (rbQRCode.Checked) ? "qr" : (rbBarcode.Checked) ? "barcode" : "no codigo";
                        bool takeTicket = chkbTakeTicketMonitor.Checked;
                        bool statusPaper = chkbStatusPaper.Checked;
                        int tiempoEspera = int.Parse(txtTiempoImprimir.Text);
                        bool activarSonido = chkbActivarSonido.Checked;
                        int tiempoSubir = Convert.ToInt32(txtEspera.Text);
                        bool validarEspacios = chkValidarEspacios.Checked;
                        bool imprimirBoletoDosVeces = chbImprimirBoletoDosVeces.Checked;
                        bool mostrarNumeroCodigo = chbMostrarNumeroCodigo.Checked;
                        // The controls are locked before the thread starts, and monPLC is set only
                        // after Start returns. If Start throws, monPLC stays false, but the
                        // controls are already locked until the form is reset.
                        lockControls();
                        thrPLC = new Thread(() => plc.initMonitor(portPLC, portPrinter,
                                                                    nombre,
                                                                    direccionEstacionamiento,
                                                                    leyenda,
                                                                    serie,
                                                                    tipoCodigo,
                                                                    takeTicket,
                                                                    statusPaper,
                                                                    tiempoEspera,
                                                                    activarSonido,
                                                                    usarServidorWeb,
                                                                    ip,
                                                                    tiempoSubir,
                                                                    validarEspacios,
                                                                    imprimirBoletoDosVeces,
                                                                    mostrarNumeroCodigo));

                        thrPLC.Start();

                        btnIniciar.Text = "Detener";
                        btnIniciar.ForeColor = Color.Red;
                        monPLC = true;

                        // The spaces timer starts only when the space check is enabled, and this
                        // happens after the monitor thread is already running.
                        if (chkValidarEspacios.Checked)
                        {
                            iniciarMonitorEspaciosDisponibles();
                        }
                    }
                    else if (connectionMadePLC == true && cbImpresoras.Text.Length > 0 && rbImpresoraUSB.Checked)
                    {

                        // The printer settings come from validarCamposImpresoraUSB. When it
                        // returns null, nothing is locked or started, and this method shows no
                        // message of its own.
                        Printer.Boletera boleteraUSB = validarCamposImpresoraUSB(false);

                        if (boleteraUSB != null)
                        {
                            lockControls();

                            thrPLC = new Thread(() => plc.initMonitor(portPLC, boleteraUSB));

                            thrPLC.Start();

                            btnIniciar.Text = "Detener";
                            btnIniciar.ForeColor = Color.Red;
                            monPLC = true;

                            if (chkValidarEspacios.Checked)
                            {
                                iniciarMonitorEspaciosDisponibles();
                            }
                        }
                    }

                    else
                    {
                        showErrorMessage("El puerto de la impresora o del PLC no se ha iniciado");
                    }
                }
                else
                {
                    // The stop path resets the button and the flag before it touches the thread.
                    // If the thread calls below throw, the catch still leaves the form unlocked
                    // and marked as stopped.
                    unlockControls();
                    btnIniciar.Text = "Iniciar";
                    btnIniciar.ForeColor = Color.Green;
                    monPLC = false;

                    // The timer is stopped only if the space check is ticked now. The check uses
                    // the box's current state, not its state when the monitor started.
                    if (chkValidarEspacios.Checked)
                    {
                        timerMostrarEspacios.Stop();
                    }

                    // Interrupt wakes the thread if it is blocked in a sleep or a wait, and Abort
                    // asks it to end. Join then blocks the UI thread until the monitor thread has
                    // actually finished.
                    thrPLC.Interrupt();
                    thrPLC.Abort(100);
                    thrPLC.Join();
                }
            }
            catch (System.Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }

        void iniciarMonitorEspaciosDisponibles()
        {
            // The interval is in milliseconds: 3000 is 3 seconds, and 1000 * (60 * 1) would be one
            // minute.
            timerMostrarEspacios.Interval = 3000; //tambien funcion asi --> 1000 * (60 * 1) --> en minutos
            // The handler is removed before it is added. This keeps timerEspacios_Tick attached
            // exactly once, however many times the monitor is started and stopped.
            timerMostrarEspacios.Tick -= new EventHandler(timerEspacios_Tick);
            timerMostrarEspacios.Tick += new EventHandler(timerEspacios_Tick);
            timerMostrarEspacios.Start();
        }

        /// <summary>
        /// Connects both ports and then starts the monitor, with no user clicks. Each two-second
        /// Sleep runs on the UI thread, so the form is frozen for about four seconds while the
        /// ports settle.
        /// </summary>
        private void iniciarAutomaticamente()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                //conectar con plc
                conectarPLC();
                Thread.Sleep(2000);

                // The printer port is opened only for a serial printer. In USB mode only the PLC
                // port is connected.
                if (rbImpresoraCOM.Checked) {
                    //conectar con impre de tickets
                    conectarImpresora();
                }
                Thread.Sleep(2000);
                
                //iniciar
                iniciar();

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Sends the code of the checked relay to the PLC port. rbRelevador1 sends "1011" and
        /// rbRelevador2 sends "1012". If neither radio is checked, an empty string is sent.
        /// </summary>
        public void activarRelevadores()
        {
            string relevador = "";
            if (rbRelevador1.Checked)
            {
                relevador = "1011";
            }
            else if (rbRelevador2.Checked)
            {
                relevador = "1012";
            }
            plc.lanzarRelevador(portPLC, relevador);
        }

        /// <summary>
        /// Sets which pension controls are visible from the stored license state. A licensed
        /// install hides the license entry and shows the pension group, its tabs and the storage
        /// choices. An unlicensed one hides only the group and the tabs, so the other controls keep
        /// whatever visibility they had.
        /// </summary>
        private void estadoModuloPension()
        {
            if (mLic.obtEstadoLicencia())
            {
                txtLicencia.Visible = false;
                btnValidarLicencia.Visible = false;
                lblLicenciaValida.Visible = true;
                gbPensiones.Visible = true;
                tbcConfigurarPensiones.Visible = true;

                //estado insertar pensiones
                lblPensionesPregunta.Visible = true;
                rbLocal.Visible = true;
                rbServidor.Visible = true;
                rbServidorWeb.Visible = true;
                chbUsarServidorWeb.Visible = true;
                btnBoletoVirtual.Visible = true;
                txtBoletoVirtual.Visible = true;
                chbRegMovPensiones.Visible = true;
            }
            else
            {
                gbPensiones.Visible = false;
                tbcConfigurarPensiones.Visible = false;
            }
        }

        private void validarLicencia()
        {
            try
            {
                // On success this shows the same set of controls that estadoModuloPension shows
                // for a licensed install. Keep the two lists the same.
                if (mLic.validarLicencia(txtLicencia.Text))
                {
                    txtLicencia.Visible = false;
                    btnValidarLicencia.Visible = false;
                    lblLicenciaValida.Visible = true;
                    gbPensiones.Visible = true;
                    tbcConfigurarPensiones.Visible = true;

                    //estado insertar pensiones
                    lblPensionesPregunta.Visible = true;
                    rbLocal.Visible = true;
                    rbServidor.Visible = true;
                    rbServidorWeb.Visible = true;
                    chbUsarServidorWeb.Visible = true;
                    btnBoletoVirtual.Visible = true;
                    txtBoletoVirtual.Visible = true;
                    chbRegMovPensiones.Visible = true;

                    showInformationMessage("Licencia válida.");
                }
                else
                {
                    showErrorMessage("La licencia NO es válida.");
                }
            }
            catch (System.Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Sends the typed pass to the store chosen by the radio buttons. If no radio is checked,
        /// nothing is validated, but the box is still cleared.
        /// </summary>
        private void validarPension()
        {
            //validar si esta usando la db local o del servidor
            try
            {
                if (rbLocal.Checked)
                {
                    validarLocal(txtPension.Text);
                }
                else if (rbServidor.Checked)
                {
                    validarServidor(txtPension.Text);
                }
                else if (rbServidorWeb.Checked)
                {
                    // validarServidorWeb is async void and returns at its first await. The text
                    // box is therefore cleared before the web reply arrives, and errors from the
                    // request are shown by that method itself, not by the catch below.
                    validarServidorWeb(txtPension.Text);
                }

                // The box is cleared only when validation did not throw. After an error the typed
                // pass stays in the box so it can be retried.
                txtPension.Text = "";
            }
            catch (System.Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Checks the pass against the local store. A true result opens the relay and plays the
        /// allowed sound, and a false result plays only the denied sound.
        /// </summary>
        private void validarLocal(string pension)
        {
            if (mPen.validarPension(pension))
            {
                activarRelevadores();
                if (chkbActivarSonido.Checked)
                {
                    sonarPension(true, false);
                }
            }
            else
            {
                if (chkbActivarSonido.Checked)
                {
                    sonarPension(false, false);
                }
            }

        }

        private void validarServidor(string pension)
        {
            // The server connection settings are rebuilt from the text boxes on every call, so
            // edits take effect on the next pass without any reconnect step.
            DBMySQL.ConfiguracionServidor cServidor = new DBMySQL.ConfiguracionServidor();
            cServidor.ipServidor = txtIpServidor.Text;
            cServidor.portServidor = txtPuertoServidor.Text;
            cServidor.username = txtUsuario.Text;
            cServidor.password = txtContrasena.Text;
            cServidor.validarVehiculoAdentro = chbValidarVehiculoAdentro.Checked;

            // The MySQL store answers with a status string. "adentro" counts as already inside
            // only when the inside check is on; with the check off it is accepted like a valid
            // pass and opens the barrier. Any other string plays no sound and opens nothing.
            string estadoPension = mPSer.revisarPension(pension, cServidor);
            if (estadoPension == "valida")
            {
                activarRelevadores();
                if (chkbActivarSonido.Checked)
                {
                    sonarPension(true, false);
                }
            }
            else if (estadoPension == "adentro" && chbValidarVehiculoAdentro.Checked)
            {
                if (chkbActivarSonido.Checked)
                {
                    sonarPension(false, true);
                }
            }
            else if (estadoPension == "adentro" && !chbValidarVehiculoAdentro.Checked)
            {
                activarRelevadores();
                if (chkbActivarSonido.Checked)
                {
                    sonarPension(true, false);
                }
            }
            else if (estadoPension == "no valido")
            {
                if (chkbActivarSonido.Checked)
                {
                    sonarPension(false, false);
                }
            }
        }

        /// <summary>
        /// Looks up the pass through the web service and acts on each pension record it returns.
        /// Nothing happens, not even a sound, unless the reply status is "ok". A null list plays
        /// the denied sound, and an empty list does nothing.
        /// </summary>
        async void validarServidorWeb(string pension)
        {
            try
            {
                DBMySQL.ConfiguracionServidor cServidor = new DBMySQL.ConfiguracionServidor();
                cServidor.ipServidor = txtIpServidor.Text;
                cServidor.validarVehiculoAdentro = chbValidarVehiculoAdentro.Checked;

                DBJson.RequestPensionJson rPension = new DBJson.RequestPensionJson();
                DBJson.ModelRequestPension mrPension = await rPension.getData(txtIpServidor.Text, pension);

                if(mrPension.status == "ok")
                {
                    if(mrPension.Pension != null)
                    {
                        // Each record is handled separately. With two active records, the relay
                        // would fire twice and the follow-up calls would run twice.
                        foreach(DBJson.Pension pen in mrPension.Pension)
                        {
                            if(pen.estado == "Activo")
                            {
                                // With the inside check on, a record already marked "adentro"
                                // plays the "already inside" sound and returns. The return ends
                                // the whole method, so no later record is handled.
                                if (chbValidarVehiculoAdentro.Checked)
                                {
                                    if(pen.estadoDonde == "adentro")
                                    {
                                        if (chkbActivarSonido.Checked)
                                        {
                                            sonarPension(false, true);
                                        }
                                        return;
                                    }
                                }

                                // The relay and the sound come before any server update. The
                                // barrier opens even if the awaited calls below fail, and in that
                                // case their error is shown.
                                activarRelevadores();
                                if (chkbActivarSonido.Checked)
                                {
                                    sonarPension(true, false);
                                }

                                // The record is marked "adentro" only when the inside check is on.
                                // The next scan of the same pass can then be refused by the branch
                                // above.
                                if (chbValidarVehiculoAdentro.Checked)
                                {
                                    await rPension.actualizaEstadoDonde(txtIpServidor.Text, 
                                                                        pension, 
                                                                        "adentro");
                                }

                                if (chbRegMovPensiones.Checked)
                                {
                                    //registrar o actulizar pension
                                    await rPension.regMovPension(txtIpServidor.Text, 
                                                                 pension);
                                }

                                // Each admitted pass takes one space off the server's count, but
                                // only when the space check is enabled.
                                if (chkValidarEspacios.Checked)
                                {
                                    await rEspacios.restarEspacio(txtIpServidor.Text);
                                }
                            }
                            else if (pen.estado == "Suspendido")
                            {
                                if (chkbActivarSonido.Checked)
                                {
                                    sonarPension(false, false);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (chkbActivarSonido.Checked)
                        {
                            sonarPension(false, false);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Picks a sound from two flags. entrada=true plays the allowed sound whatever servidorVal
        /// is. false with true plays the "vehicle already inside" sound, and false with false plays
        /// the denied sound. The method has no await, so it runs to the end when called.
        /// SoundPlayer.Play plays on its own thread, so the caller does not wait for the sound to
        /// finish.
        /// </summary>
        async void sonarPension(bool entrada, bool servidorVal)
        {
            try
            {
                if (entrada)
                {
                    System.Media.SoundPlayer myNewSound = new System.Media.SoundPlayer(Properties.Resources.acceso_permitido);
                    myNewSound.Play();
                }
                else
                {
                    if (servidorVal)
                    {
                        System.Media.SoundPlayer myNewSound = new System.Media.SoundPlayer(Properties.Resources.vehiculo_ingresado);
                        myNewSound.Play();
                    }
                    else
                    {
                        System.Media.SoundPlayer myNewSound = new System.Media.SoundPlayer(Properties.Resources.acceso_denegado);
                        myNewSound.Play();
                    }
                }
            }
            catch (System.Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Wraps one field and its value in a dictionary and sends it to updateConf. Each call
        /// changes exactly one setting, and errors are shown rather than thrown.
        /// </summary>
        public void actualizarConfiguracion(string campo, string info)
        {
            //insertar o actualizar la info en la db
            try
            {
                Dictionary<string, string> dicValores = new Dictionary<string, string>();
                dicValores.Add(campo, info);
                mConf.updateConf(dicValores);
            }
            catch (System.Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Returns true only when one ping to the address gets a Success reply. A PingException,
        /// such as an unknown host, gives false. Other exceptions, such as a null or empty address,
        /// go to the caller. The method is static, so it sets the wait cursor on its own while the
        /// call blocks.
        /// </summary>
        public static bool hacerPing(string ipServidor)
        {
            Cursor.Current = Cursors.WaitCursor;

            bool estadoPing = false;
            Ping miPing = null;

            try
            {
                miPing = new Ping();
                estadoPing = miPing.Send(ipServidor).Status == IPStatus.Success;
            }
            catch (PingException)
            { }
            finally
            {
                if (miPing != null)
                    miPing.Dispose();
            }

            Cursor.Current = Cursors.Default;

            return estadoPing;
        }

        /// <summary>
        /// Asks the user for a JSON file and saves the pension list it holds. When the dialog is
        /// cancelled, nothing is read. A donde value other than "local" or "servidor" reads and
        /// parses the file but saves nothing.
        /// </summary>
        public void guardarPensiones(string donde)
        {
            //abrir la ventana de archivos
            try
            {
                string archivo = string.Empty;
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.InitialDirectory = "c:\\Users\\%username%\\Desktop";
                    openFileDialog.Filter = "json files (*.json)|*.json";
                    openFileDialog.FilterIndex = 1;
                    openFileDialog.RestoreDirectory = true;

                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        //obtener json con newtonsoft
                        DBJson.PensionesJson pJson = new DBJson.PensionesJson();

                        archivo = openFileDialog.FileName;

                        // Any parse or read failure is shown by the catch below, and nothing is
                        // saved.
                        DBJson.ModelPensiones mPensiones = pJson.getData(archivo);

                        if (donde == "local")
                        {
                            guardarPensionesDBLocal(mPensiones.pensiones);
                        }
                        else if (donde == "servidor")
                        {
                            guardarPensionesDBServidor(mPensiones.pensiones);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Saves the list to the local store, then shows a database icon and the new count. The
        /// icon path is relative to the working directory. Loading it happens after the save, so if
        /// loading fails the data is already stored.
        /// </summary>
        public void guardarPensionesDBLocal(List<string> info)
        {
            //mandarlos por lote a la db

            mPen.guardarPensiones(info);
            pbDocument.Image = System.Drawing.Image.FromFile("images/database.png");

            int cantPensiones = mPen.contPensiones();

            // A count of zero leaves the label as it was, so the label can still show an earlier,
            // nonzero count.
            if (cantPensiones > 0)
            {
                lblCantPensiones.Text = "Cantidad de pensiones: " + cantPensiones.ToString();
            }
        }

        /// <summary>
        /// Uploads the list to the MySQL server, using connection settings taken from the form's
        /// text boxes. It then asks the same server how many pensions it holds, so the number shown
        /// is the server's total and not the size of this file.
        /// </summary>
        public void guardarPensionesDBServidor(List<string> info)
        {
            DBMySQL.ConfiguracionServidor cServidor = new DBMySQL.ConfiguracionServidor();
            cServidor.ipServidor = txtIpServidor.Text;
            cServidor.portServidor = txtPuertoServidor.Text;
            cServidor.username = txtUsuario.Text;
            cServidor.password = txtContrasena.Text;
            //mandarlos por lote a la db

            mPSer.guardarInfo(info, cServidor);

            showInformationMessage("Cantidad subidos: " + mPSer.obtCantPensiones(cServidor));
        }

        //ok --> mostrar mensaje de error
        private void showErrorMessage(string message)
        {
            // MessageBox.Show is modal. The calling code waits here until the user clicks OK.
            System.Windows.Forms.MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        //ok --> mostrar mensaje de advertencia --> aun no es usado
        private void showWarningMessage(string message)
        {
            System.Windows.Forms.MessageBox.Show(message, "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        //ok --> mostrar mensaje de informacion
        private void showInformationMessage(string message)
        {
            System.Windows.Forms.MessageBox.Show(message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The standard form dispose pattern. The designer's components are released only when
        /// disposing is true, and the base form is always disposed after them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
