using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Data.SQLite;
using PasswordDialog;
using Newtonsoft.Json;
using System.Media;
using SmartDataManager;

namespace SmartDataManager
{
    public partial class Form1 : Form
    {
        #region method
        /// <summary>
        /// Takes the target control as Object, so one callback type serves any control that
        /// receives text.
        /// </summary>
        private delegate void SetTextBoxCallback(Object ctrl, string text);
        
        #endregion
    }
}
