/*
 * Holds a fixed table of dialog rows and serves it by position, by scene name, through named
 * properties, at random, or with foreach. Each row names a scene, an event, a left and right
 * avatar, a talk key and the active one. Init must run first: it replaces the field's array of
 * fourteen nulls with the fourteen filled rows that every reader then uses.
 */
using System.Collections;
using UnityEngine;
using DataTypes;
using System;

namespace DataTypes {

    #region Dialogs
	/// <summary>
	/// One row of the table; every field is a string, and string.Empty marks an absent left or
	/// right avatar.
	/// </summary>
	public class Dialogs {
		public string scene;
		public string _event;
		public string left_avatar;
		public string right_avatar;
		public string talk;
		public string active;
                
        public Dialogs() {}
        public Dialogs(string scene, string _event, string left_avatar, string right_avatar, string talk, string active) {
			this.scene = scene;
			this._event = _event;
			this.left_avatar = left_avatar;
			this.right_avatar = right_avatar;
			this.talk = talk;
			this.active = active;
		}
	}
	#endregion
    
    public class SheetDialogs : IEnumerable {
        public DateTime updated = new DateTime(2019, 1, 10, 13, 36, 5);
		/// <summary>
		/// Column headers as type-and-name pairs, in the same order as the constructor parameters;
		/// the second reads event, not _event.
		/// </summary>
		public readonly string[] labels = new string[]{"string scene", "string event", "string left_avatar", "string right_avatar", "string talk", "string active"};
		
		/// <summary>
		/// Until Init runs, this holds fourteen null slots, so the string indexer, ContainsKey and
		/// the enumerator's Current throw on a null row, while the number indexer and named
		/// properties return null.
		/// </summary>
		private Dialogs[] _rows = new Dialogs[14];

        public SheetDialogs() { }
        public void Init() {
            // Replaces the array outright, so calling Init again swaps in fresh row objects while
            // references taken earlier keep the old ones.
            _rows = new Dialogs[]{
				new Dialogs("intro", "start", "jenny", "mom", "intro_0", "jenny"),
				new Dialogs("intro", "start", "jenny", "mom", "intro_1", "mom"),
				new Dialogs("intro", "start", "jenny_surprise", "mom", "intro_2", "jenny_surprise"),
				new Dialogs("intro", "start", "jenny", "mom", "intro_3", "mom"),
				new Dialogs("intro", "start", "jenny", "mom", "intro_4", "mom"),
				new Dialogs("intro", "start", "jenny", "mom", "intro_5", "jenny"),
				new Dialogs("ho1", "start", string.Empty, "dad", "ho1_1", "dad"),
				new Dialogs("ho1", "start", string.Empty, "dad", "ho1_2", "dad"),
				new Dialogs("map", "start", "jenny_win", string.Empty, "map_intro", "jenny_win"),
				new Dialogs("puzzle_1", "start", string.Empty, "dad", "puzzle_1", "dad"),
				new Dialogs("puzzle_2", "start", string.Empty, "mom", "puzzle_2", "mom"),
				new Dialogs("puzzle_3", "start", string.Empty, "dad", "puzzle_3", "dad"),
				new Dialogs("puzzle_4", "start", string.Empty, "dad", "puzzle_4", "dad"),
				new Dialogs("puzzle_5", "start", string.Empty, "dad", "scene_puzzle_5_desc", "dad"),
			};
        }

        public IEnumerator GetEnumerator() {
            return new SheetEnumerator(this);
        }
        public int Length {
            get { return _rows.Length; }
        }
		public Dialogs this[int index] {
			get { return _rows[index]; }
		}
		/// <summary>
		/// Linear scan that returns the first row whose scene equals id, or null; since several
		/// rows share a scene, only the first is reachable this way, e.g. this["intro"] gives row 0
		/// and this["ho1"] gives row 6, never row 7.
		/// </summary>
		public Dialogs this[string id] {
			get {
                for (int i = 0; i < _rows.Length; i++) {
                    if (_rows[i].scene == id)
                        return this._rows[i];
                }
				return null;
			}
		}
        /// <summary>
        /// Same scan and first-match rule as the string indexer, but reports only whether a match
        /// exists.
        /// </summary>
        public bool ContainsKey(string key) {
            for (int i = 0; i < _rows.Length; i++) {
                if (_rows[i].scene == key)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the live array, not a copy, so writes into it change what every other accessor
        /// sees.
        /// </summary>
        public Dialogs[] ToArray() {
			return _rows;
		}
		public Dialogs Random() {
			// The int overload of Range excludes its upper bound, so the index falls in 0 to
			// Length - 1.
			return _rows[UnityEngine.Random.Range(0, _rows.Length)];
		}

        /// <summary>
        /// Each named property reads a fixed position, so reordering rows in Init would point these
        /// names at other rows.
        /// </summary>
        public Dialogs intro {
			get { return _rows[0]; }
		}
		public Dialogs intro01 {
			get { return _rows[1]; }
		}
		public Dialogs intro02 {
			get { return _rows[2]; }
		}
		public Dialogs intro03 {
			get { return _rows[3]; }
		}
		public Dialogs intro04 {
			get { return _rows[4]; }
		}
		public Dialogs intro05 {
			get { return _rows[5]; }
		}
		public Dialogs ho1 {
			get { return _rows[6]; }
		}
		public Dialogs ho101 {
			get { return _rows[7]; }
		}
		public Dialogs map {
			get { return _rows[8]; }
		}
		public Dialogs puzzle_1 {
			get { return _rows[9]; }
		}
		public Dialogs puzzle_2 {
			get { return _rows[10]; }
		}
		public Dialogs puzzle_3 {
			get { return _rows[11]; }
		}
		public Dialogs puzzle_4 {
			get { return _rows[12]; }
		}
		public Dialogs puzzle_5 {
			get { return _rows[13]; }
		}

        /// <summary>
        /// Walks the sheet by index and reads t._rows on every call, so it follows an array swapped
        /// in by a later Init.
        /// </summary>
        private class SheetEnumerator : IEnumerator {
            private int idx = -1;
            private SheetDialogs t = null;
            public SheetEnumerator(SheetDialogs t) {
                this.t = t;
            }
            public bool MoveNext() {
                // With 14 rows, idx goes from -1 to 13 across 14 true results, and the fifteenth
                // call returns false without moving.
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
