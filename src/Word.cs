/*
 * Runs a word-search puzzle. Start sizes a square grid from difficulty and loads localized
 * candidate words. It places random words with FindWordPlacement, fills the blanks with letters
 * taken from the candidates and creates one Text per cell. mData and mObjData share the row-major
 * index y*mW+x. Each placed word gets a dummy GameObject in Player.player.items, which is removed
 * when the word is found. Update draws a drag selection snapped to a row or column; on release it
 * matches the cells against the remaining words and awards a bonus. Hint flashes a remaining word
 * for 3 s.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Holds the cells of one placed word in reading order, plus the dummy object that stands for it in
/// the player's items.
/// </summary>
class WordLetters {
	public List<Vector2> pos; // word position
	public string word;
	public GameObject dummy;
}

public class Word : MonoBehaviour {
	public static Word puzzle;
	
	/// <summary>
	/// Cell pitch in local units, reused for letter layout, window size and selection bar
	/// thickness.
	/// </summary>
	int mCellSize = 50;
	int mW, mH;	// board dims
	int mWordCount;
	List<char>	mData;
	List<GameObject> mObjData;
	List<bool> mWordFound;
	List<string> mWords;
	List<WordLetters> mWordsPositions;
	public GameObject letter, selection, window;

	int startX, startY, endX, endY;
	bool selecting;
	void Start() {
		puzzle = this;
		Player.player.NewLevel("puzzle_5");
		Player.player.playmode = 0;
		int df = Player.player.difficulty;
		// With df clamped to 0..8, df=3 gives 9 words on a 10x10 grid, and df=8 gives 14 words
		// (capped to 12) on 15x15.
		if (df<0) { df = 0; }
		if (df>8) { df = 8; }
		mWordCount = 6 + df;
		if (mWordCount>12) { mWordCount = 12; }
		mW = 7 + df;
		mH = 7 + df;
		letter.SetActive(false);
		selection.SetActive(false);
		mData = new List<char>();
		// A '\0' marks an empty cell; the fill step later replaces it with a random letter.
		for (int i=0; i<mH; i++) {
			for (int j=0; j<mW; j++) {
				mData.Add('\0');
			}
		}
		mObjData = new List<GameObject>();
		mWordsPositions = new List<WordLetters>();
		List<string> words = new List<string>();
		mWords = new List<string>();
		mWordFound = new List<bool>();
		List<char>	fillLetters = new List<char>();
		// Scans keys puzzle_5_word_1 to 800 and keeps non-empty words shorter than mW, in upper
		// case. Filler letters are the distinct letters of these words.
		for (int i=0; i<800; i++) {
			string k = "puzzle_5_word_"+(i + 1);
			string word = LocalizedString.Localize(k, true);
			if (word.Length>0 && word.Length<mW) {
				word = word.ToUpper();
				words.Add(word);
				for (int f=0; f<word.Length; f++) {
					if (!fillLetters.Contains(word[f])) {
						fillLetters.Add(word[f]);
					}
				}
			}
		}
			
		int counter = 0;
		// The counter caps attempts at 1000, so a crowded board or a small pool can end with fewer
		// than mWordCount words.
		while(mWords.Count < mWordCount && counter < 1000) {
			counter++;
			var word = words[Random.Range(0, words.Count)];
			int cmX = -100, cmY= -100, smX = -100, smY = -100;
			if (FindWordPlacement(word, out cmX, out cmY, out smX, out smY)) {
				// success, create object
				var obj = new GameObject();
				obj.name = word;
				Player.player.items.Add(obj);
				mWords.Add(word);
				mWordFound.Add(false);
				// Removing the word from the pool stops it from being placed twice.
				words.Remove(word);
				
				WordLetters wl = new WordLetters();
				wl.pos = new List<Vector2>();
				wl.word = word;
				wl.dummy = obj;
				// Writes the letters from the start cell by the step. The placement check allows
				// overlaps only where the letter already matches.
				for (int f=0; f<word.Length; f++) {
					wl.pos.Add(new Vector2(cmX, cmY));
					mData[cmY*mW + cmX] = word[f];
					cmX += smX;
					cmY += smY;
					
				}
				mWordsPositions.Add(wl);
			}
		}
		
		int dp = 0;

		// i is the row (y) and j is the column (x). The offset centres the grid: with mW=7,
		// columns sit from -150 to 150.
		for (int i=0; i<mH; i++) {
			for (int j=0; j<mW; j++) {
				GameObject obj = GameObject.Instantiate(letter);
				obj.SetActive(true);
				obj.transform.SetParent(transform);
				obj.transform.localPosition = new Vector2(j*mCellSize-(mW*mCellSize/2)+mCellSize/2, i*mCellSize-(mH*mCellSize/2)+mCellSize/2);
				Text text = obj.GetComponent<Text>();
				if (mData[dp] == 0) {
					mData[dp] = fillLetters[Random.Range(0, fillLetters.Count)];
				} 
				text.text = mData[dp].ToString();
				// Font size scales with screen height against 1080, in integer arithmetic.
				text.fontSize = 47*Camera.main.pixelHeight/1080;
				mObjData.Add(obj);
				dp++;
			}
		}
		window.GetComponent<RectTransform>().sizeDelta = new Vector2(mW*mCellSize+120, mH*mCellSize+120);
	}
	
	IEnumerator waitThenCallback(float time, UnityAction callback) {
		yield return new WaitForSeconds(time);
		callback();
	}
	
	public void Hint() {
		// Found words are removed from mWordsPositions, so a hint only shows words still hidden.
		if (mWordsPositions.Count > 0) {
			List<Text> letters = new List<Text>();
			WordLetters w = mWordsPositions[Random.Range(0, mWordsPositions.Count)];
			foreach(var l in w.pos) {
				GameObject obj = mObjData[(int)l.y * mW + (int)l.x];
				Text text = obj.GetComponent<Text>();
				text.color = Color.green;
				letters.Add(text);
			}
			// After 3 s the captured letters go back to white.
			StartCoroutine(waitThenCallback(3f, () => { foreach (var t in letters) { t.color = Color.white; } }));
		}
	}
	
	/// <summary>
	/// Makes up to 100 random attempts. On success it returns the start cell and the unit step (dx,
	/// dy) along which the word is written.
	/// </summary>
	bool FindWordPlacement(string mStr, out int mCellX, out int mCellY, out int mDeltaX, out int mDeltaY)
	{
		int len = mStr.Length;
		mCellX = 0; mCellY = 0;
		mDeltaX = 0; mDeltaY = 0;
		int gate = 100;
		while (gate-->0) {
			// flip a coin ... horiz or vert?
			int dir = Random.Range(0, 2);
			if (dir == 0) {	// horizontal
				// Random.Range excludes the max, so the start column runs from 0 to mW-len-2. With
				// mW=7 and len=4, the start is 0–1, or 4–5 when reversed, and every cell stays on
				// the board.
				mCellX = Random.Range(0, mW - len - 1);	// inset at both ends     
				mCellY = Random.Range(0, mH);
				mDeltaX = 1;
				mDeltaY = 0;
			} else {	// vertical
				// The column is drawn from 0 to mW-2.
				mCellX = Random.Range(0, mW-1);
				mCellY = Random.Range(0, mH - len - 1);	// inset at both ends
				mDeltaX = 0;
				mDeltaY = 1;
			}
			// 50% chance to flip the word 180 degrees
			if (Random.Range(0, 100) > 50) {
				// Moves the start len cells ahead and negates the step, so the word is written
				// backward from there.
				mCellX += mDeltaX * len;
				mCellY += mDeltaY * len;
				mDeltaX = -mDeltaX;
				mDeltaY = -mDeltaY;
			}
			// iterate over the cells of the placed string and
			// check for legality
			int saveX = mCellX;
			int saveY = mCellY;
			bool canPlace = true;
			for (int i = 0; i < len; i++) {
				// A cell blocks placement only if it already holds a different letter.
				if (mData[saveY * mW + saveX] != '\0' && mData[saveY * mW + saveX] != mStr[i]) {
					canPlace = false;
					break;
				}
				saveX += mDeltaX;
				saveY += mDeltaY;
			}
			
			if (canPlace) {
				// we've implicitly tested all cells
				return true;
			}
		}                   // try this location up to 100 times
		// we fall through only if we tried a location 100 times and
		// failed every time
		return false;
	}
	
	/// <summary>
	/// Converts the mouse position to a cell. The cell pitch comes from the screen positions of the
	/// first and last cells, and adding 0.5 makes the floor pick the nearest cell. Example: a pitch
	/// of 40 and a mouse 50 units right of cell 0 gives 1.75, so column 1. Points within about half
	/// a cell beyond the grid clamp to the edge. Anything farther returns (-1,-1).
	/// </summary>
	Vector2 GetPositionFromMouse() {
		Vector3 p = mObjData[0].transform.position;
		Vector3 r = mObjData[mObjData.Count-1].transform.position;
		float deltaX = (r.x - p.x) / (mW - 1);
		float deltaY = (r.y - p.y) / (mH - 1);
		Vector3 m = (Input.mousePosition-p);
		float cx = m.x / deltaX + 0.5f;
		float cy = m.y / deltaY + 0.5f;
		if (cx>-0.5f && cx<mW+0.5f && cy>-0.5f && cy<mH+0.5f) {
			if (cx>=mW) { cx = mW - 1; } if (cy>=mH) { cy = mH - 1; }
			if (cx<0) { cx = 0; } if (cy<0) { cy = 0; }
			return new Vector2(Mathf.Floor(cx), Mathf.Floor(cy));
		} else {
			return new Vector2(-1,-1);
		}
	}
	
	void Update () {
		if (Input.GetMouseButton(0)) {
			// The start cell is taken only on the first frame of a press. A press off the grid
			// sets it to -1, which ignores the whole drag.
			if (!selecting) {
				var pos = GetPositionFromMouse();
				if (pos.x != -1 && pos.y != -1) {
					startX = (int)pos.x; startY = (int)pos.y;
					endX = startX; endY = startY;
				} else {
					startX = -1; startY = -1;
				}
			}
			selecting = true;
			if (startX != -1 && startY != -1) {
				selection.SetActive(true);
				int spX = startX;
				int spY = startY;
				var pos = GetPositionFromMouse();
				// While the mouse is off the grid, the last valid end cell is kept.
				if (pos.x != -1 && pos.y != -1) {
					endX = (int)pos.x;
					endY = (int)pos.y;
				}
				int epX = endX, epY = endY;
				int p = epX;
				int q = spY;
				float rot = 0;
				// Snaps to the dominant axis. A mostly horizontal drag uses the end column on the
				// start row; otherwise it uses the start column and end row, rotated 90°, so
				// diagonals are never selected.
				if (Mathf.Abs(epX-spX) < Mathf.Abs(epY-spY)) { 
					p = spX; q = epY;
					rot = 90;
				}
				Vector2 p1 = mObjData[spY * mW + spX].transform.position;
				Vector2 p2 = mObjData[q * mW + p].transform.position;
				selection.transform.position = (p2-p1) * 0.5f + p1;
				selection.transform.eulerAngles = new Vector3(0, 0, rot);
				float mag = (p2-p1).magnitude;
				if (mag<1) { mag = 1; }
				// Converts the screen distance to canvas units against 1080. Adding mCellSize
				// makes the bar cover both end cells.
				float y = 1080f / Camera.main.pixelHeight;
				RectTransform rect = selection.GetComponent<RectTransform>();
				rect.sizeDelta = new Vector2(mag*y+mCellSize, mCellSize);
			}
		} else {
			if (startX != -1 && endX != -1) {
				int epX = endX;
				int cp = startY;
				// Uses the same axis rule as the drawn bar. Example: start (2,3) and end (5,4) is
				// horizontal, so l=4 and d=1 cover cells (2,3) to (5,3).
				int l = Mathf.Abs(epX - startX) + 1;
				int d = epX>startX?1:-1;
				int d1 = 0;
				if (Mathf.Abs(epX-startX) < Mathf.Abs(endY-startY)) { 
					epX = startX; cp = endY;
					l = Mathf.Abs(cp - startY) + 1;
					d = 0;
					d1 = cp>startY?1:-1;
				}
				if (l>0) {
					foreach(var wl in mWordsPositions) {
						int x = startX; int y = startY;
		                // Counts how many selected cells belong to the word. With equal lengths,
		                // cc==l means the same set of cells, so a drag in either direction
		                // matches.
		                if (wl.pos.Count == l) {
		                	int cc = 0;
		                	for (int q=0; q<l; q++) {
								foreach (var pc in wl.pos) {
									if ((int)pc.x == x && (int)pc.y == y) {
										cc ++;
									}
								}
								x += d; y += d1;
		                	}
		                	if (cc==l) {
		                		// found
								Player.player.items.Remove(wl.dummy);
		                		GameObject.Destroy(wl.dummy);
		                		// The break below is needed because removing from mWordsPositions
		                		// while the foreach is still running over it would throw.
		                		mWordsPositions.Remove(wl);
		                		// A copy of the bar stays as a permanent tinted highlight. Making
		                		// it the first sibling draws it behind the later siblings.
		                		GameObject newS = GameObject.Instantiate(selection);
		                		newS.transform.SetParent(selection.transform.parent);
		                		newS.transform.position = selection.transform.position;
		                		newS.transform.localScale = selection.transform.localScale;
		                		newS.transform.eulerAngles = selection.transform.eulerAngles;
		                		RectTransform rt = selection.GetComponent<RectTransform>();
		                		newS.GetComponent<RectTransform>().sizeDelta = rt.sizeDelta;
		                		List<Color> cl = new List<Color>();
		                		float alpha = 0.3f;
		                		cl.Add(new Color(1, 0, 0, alpha));
		                		cl.Add(new Color(1, 0, 1, alpha));
		                		cl.Add(new Color(0, 0, 1, alpha));
		                		cl.Add(new Color(1, 1, 0, alpha));
		                		cl.Add(new Color(0, 1, 1, alpha));
		                		cl.Add(new Color(0, 0, 1, alpha));
		                		newS.GetComponent<Image>().color = cl[Random.Range(0, cl.Count)];
		                		newS.transform.SetAsFirstSibling();
								HOInterface.gui.AddBonus(newS, 100, string.Empty);
								AudioManager.Sfx("found");
		                		break;
		                	}
		                }
					}
				}
			}
			// Clearing startX ends the drag, so the match runs only once per release.
			startX = -1; startY = -1;
			selecting = false;
			selection.SetActive(false);
		}
	}
}
