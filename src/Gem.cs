using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One letter cell of the board. The eight neighbour triggers fill its lists; Board reads the
/// letter (color), the world position and the found and first-letter marks.
/// </summary>
public class Gem : MonoBehaviour {
	public List<Gem> upNeighbor = new List<Gem>();
	public List<Gem> downNeighbor = new List<Gem>();
	public List<Gem> leftNeighbor = new List<Gem>();
	public List<Gem> rightNeighbor = new List<Gem>();
	public List<Gem> upLeftNeighbor = new List<Gem>();
	public List<Gem> upRightNeighbor = new List<Gem>();
	public List<Gem> downLeftNeighbor = new List<Gem>();
	public List<Gem> downRightNeighbor = new List<Gem>();

	public string color;
	public float xCoor;
	public float yCoor;
	public bool isSelected;
	public bool isfirstLetterChar;

	// Board moves and scales the whole board after the gems are made, so the position is read
	// every frame.
	void Update () {
		xCoor = transform.position.x;
		yCoor = transform.position.y;
	}

	/// <summary>
	/// letterNum 2 marks the first letter of a placed word; a locked letter (letterLock 1) shows a
	/// blank sprite but keeps its letter in color, so the word can still be swiped.
	/// </summary>
	public void CreateAlpha(string letter, int letterNum, int letterLock) {
		color = letter;
		isfirstLetterChar = letterNum == 2;
		SpriteRenderer sr = GetComponent<SpriteRenderer> ();
		if (letterLock == 1) {
			sr.sprite = (Sprite)Resources.Load ("blank", typeof(Sprite));
		} else if (PlayerPrefs.GetString ("characters") == "alpha") {
			sr.sprite = (Sprite)Resources.Load ("alphabets/" + letter, typeof(Sprite));
			// The accented letters take Board's sprites, in the order of its specialCharacters.
			int special = "àáâãéêíñóôõüúç".IndexOf (letter [0]);
			if (special >= 0) {
				sr.sprite = GameObject.Find ("Board").GetComponent<Board> ().specialCharacters [special];
			}
		} else {
			sr.sprite = (Sprite)Resources.Load ("numbers/" + letter, typeof(Sprite));
		}
	}
}
