/*
 * Holds a one-row table of named string settings, built by Init, and lets callers find a row by
 * its setting name, by position, through the product property, at random, or with foreach.
 */
using System.Collections;
using UnityEngine;
using DataTypes;
using System;

namespace DataTypes {
    #region Settings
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
    
    public class SheetSettings : IEnumerable {
        public DateTime updated = new DateTime(2019, 1, 10, 13, 36, 5);
		public readonly string[] labels = new string[]{"string setting", "string value"};
		
		/// <summary>
		/// Single null slot until Init runs; product then returns null and the name lookup throws
		/// on it.
		/// </summary>
		private Settings[] _rows = new Settings[1];

        public SheetSettings() { }
        public void Init() {
            // product is the store's id of the full version, which Shop asks to buy.
            _rows = new Settings[]{
				new Settings("product", "fullversion"),
			};
        }

        public IEnumerator GetEnumerator() {
            return new SheetEnumerator(this);
        }
        public int Length {
            get { return _rows.Length; }
        }
		public Settings this[int index] {
			get { return _rows[index]; }
		}
		/// <summary>
		/// Scans for the first row whose setting name equals id and returns the row, not its value,
		/// so callers read _value themselves; returns null when no name matches.
		/// </summary>
		public Settings this[string id] {
			get {
                for (int i = 0; i < _rows.Length; i++) {
                    if (_rows[i].setting == id)
                        return this._rows[i];
                }
				return null;
			}
		}
        public bool ContainsKey(string key) {
            for (int i = 0; i < _rows.Length; i++) {
                if (_rows[i].setting == key)
                    return true;
            }
            return false;
        }
        public Settings[] ToArray() {
			return _rows;
		}
		public Settings Random() {
			// With one row, Range(0, 1) always yields 0, so this returns the same row as product.
			return _rows[UnityEngine.Random.Range(0, _rows.Length)];
		}

        /// <summary>
        /// Fixed position 0, the only row Init creates.
        /// </summary>
        public Settings product {
			get { return _rows[0]; }
		}

        private class SheetEnumerator : IEnumerator {
            private int idx = -1;
            private SheetSettings t = null;
            public SheetEnumerator(SheetSettings t) {
                this.t = t;
            }
            public bool MoveNext() {
                // With one row, the first MoveNext moves idx to 0 and returns true; the second
                // returns false.
                if(idx < t._rows.Length - 1) {
                    idx++;
                    return true;
                } 
                return false;
            }
            public void Reset() {
                idx = -1;
            }
            public object Current {
                get { return t._rows[idx]; }
            }
        }
    }
}
