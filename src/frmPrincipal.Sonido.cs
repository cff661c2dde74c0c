/*
 * Plays one of three WAV files from an "audios" folder relative to the working directory. A
 * welcome clip plays for an entry, otherwise one of two clips depending on servidorVal. Nothing
 * plays when the folder is missing, and any error is swallowed silently.
 */
using System.Windows.Forms;
using System.Net.Http;
using BoleteraPrirenix.ConnectionCOM;
using BoleteraPrirenix.DBSQLite;
using BoleteraPrirenix.PCStatus;
using System.IO.Ports;
using BoleteraPrirenix.Printer;
using Newtonsoft.Json.Linq;
using System.Media;
using System.IO;
using System.Data.SQLite;
using MySql.Data.MySqlClient;

namespace BoleteraPrirenix
{
    public partial class frmPrincipal : Form
    {
        async void sonido(bool entrada, bool servidorVal)
        {
            try
            {
                string ruta = @"audios\";
                if (Directory.Exists(ruta))
                {
                    if (entrada)
                    {
                        ruta += "bienvenido.wav";
                    }
                    else if (servidorVal)
                    {
                        ruta += "vehiculoadentro.wav";
                    }
                    else
                    {
                        ruta += "pensionnovalida.wav";
                    }
                    System.Media.SoundPlayer player = new System.Media.SoundPlayer(ruta);
                    // PlaySync blocks until the clip ends. The method contains no await, so it
                    // runs to completion on the calling thread.
                    player.PlaySync();
                }
            }
            catch
            {
            }
        }
    }
}
