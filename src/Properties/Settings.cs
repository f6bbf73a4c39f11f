namespace JALBETIX.CALMEZA81.Properties {
    
    // Under Mono a loaded value that was never assigned is saved as an empty string, so the first
    // Save (Program.Main stores Lang) would blank Band, Model, Port, Tool and Status and the next
    // start fails on the empty Band. Assigning each loaded value to itself keeps them on save.
    internal sealed partial class Settings {
        
        public Settings() {
            this.SettingsLoaded += delegate {
                foreach (global::System.Configuration.SettingsPropertyValue value in this.PropertyValues) {
                    value.PropertyValue = value.PropertyValue;
                }
            };
        }
    }
}
