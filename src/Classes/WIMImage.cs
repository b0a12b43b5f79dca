/*
 * Holds one image entry's metadata: location, index, size, version and architecture are exposed
 * through read-only getters, while name, descriptions, flag and mount state are public fields
 * callers set directly.
 */
using System;

namespace WinToolkit.Classes {
    public enum Architecture {
        x86,
        x64
    }

    internal sealed class WIMImage {
        protected string _location;
        protected Architecture _architecture;
        protected System.Version _version;
        protected long _size;

        protected int _index;

        // Editable
        public string Name;
        public string Description;
        public string DisplayName;
        public string DisplayDescription;
        public string Flag;
        public bool IsMounted;

        public WIMImage() { }

        #region Native Properties

        public string Location => _location;

        public int Index => _index;

        /// <summary>
        /// A size of zero reads "Unknown"; any other value is formatted by cMain.BytesToString with
        /// true passed.
        /// </summary>
        public string Size => _size != 0 ? cMain.BytesToString(_size, true) : "Unknown";

        public string Version => _version.ToString();

        public Architecture Architecture => _architecture;

        #endregion
    }
}
