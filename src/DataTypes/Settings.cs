using UnityEngine;
using DataTypes;

namespace DataTypes {
    #region Settings
	/// <summary>
	/// One name/value setting. Both fields are strings, so a caller must parse any numeric value
	/// itself.
	/// </summary>
	public class Settings {
		public string setting;
		public string _value;
                
        public Settings() {}
        public Settings(string setting, string _value) {
			this.setting = setting;
			this._value = _value;
		}
	}
	#endregion
}
