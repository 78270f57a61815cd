namespace App
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;


    public sealed partial class PopupWindow2 : System.Windows.Window {

        public PopupWindow2() {
            InitializeComponent();
        }

        /// <summary>
        /// Closes without passing any preset to the settings.
        /// </summary>
        private void IMG_CLOSE_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            this.Close();
        }

        private void IMG_CLOSE_MouseLeftButtonDown1(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            // The preset is applied before closing. Escape and Enter apply this same preset.
            AppGlobals.ApplyStartupArguments(EmbeddedStrings.ReadString(75));
            this.Close();
        }

        private void IMG_CLOSE_MouseLeftButtonDown2(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            AppGlobals.ApplyStartupArguments(EmbeddedStrings.ReadString(70));
            this.Close();
        }

        private void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e) {
            // Escape, like Enter, applies the first option's preset, so only the close icon leaves
            // without choosing.
            if (((e.Key == System.Windows.Input.Key.Escape) 
                        || (e.Key == System.Windows.Input.Key.Enter))) {
                AppGlobals.ApplyStartupArguments(EmbeddedStrings.ReadString(75));
                this.Close();
            }
        }
    }
}
