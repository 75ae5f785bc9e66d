/*
 * Declares the internal Settings class with a constructor and handlers for setting-changing and
 * settings-saving events; each body is empty, so constructing it or calling the handlers has no
 * effect.
 */
using System.Configuration;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace NEXOConfigurator.Properties
{
    internal sealed class Settings {
        
        public Settings() {
        }
        
        private void SettingChangingEventHandler(object sender, System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
    }
}
