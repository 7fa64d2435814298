/*
 * Resets saved window positions. Clicking Start builds the settings folder path under the common
 * application data folder and passes each listed XML file except the last to FormatXml. FormatXml
 * loads the file through XmlWriter, removes the root's WindowPosition children and saves it back.
 * A completion message is shown whatever the outcome, and then the form closes.
 */
using System;
using System.Windows.Forms;

namespace PositionResetter
{
    public partial class MainForm : Form
    {
        string[] xmlFileList = new string[] { "settings.xml", "calendarSettings.xml", "timerSettings.xml", "stopwatchSettings.xml" };

        public MainForm()
        {
            InitializeComponent();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // 設定ファイルを格納しているフォルダのパス
            string configDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\DradeTra\\comono DigiClock";

            // 現在表示しているウィンドウは除く
            for (int i = 0; i < xmlFileList.Length - 1; i++)
            {
                // The bound Length − 1 leaves out the final entry, stopwatchSettings.xml.
                FormatXml(System.IO.Path.Combine(configDir, xmlFileList[i]));
            }
            MessageBox.Show("処理が終了しました。");
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 指定したファイルから表示位置設定“WindowPosition”を削除する
        /// </summary>
        /// <param name="fileName">変換するファイルのフルパス</param>
        /// <returns>削除が実行されない場合true/削除が実行された場合false</returns>
        public Boolean FormatXml(string fileName)
        {
            try
            {
                if (!System.IO.File.Exists(fileName))
                {
                    return true;
                }

                // The root name and version given here are replaced when Open loads the file.
                XmlWriter xr = new XmlWriter("Settings", "1.00");
                xr.Open(fileName);

                xr.RemoveNode("WindowPosition");

                xr.Close();

                // false is returned even when no WindowPosition element existed; a missing file or
                // any exception returns true.
                return false;
            }
            catch
            {
                return true;
            }
        }
    }
}
