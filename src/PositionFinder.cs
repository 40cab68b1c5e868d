/*
 * Picks start cells on a rows-by-columns grid from which a word of a given length fits in one of
 * eight directions. Get_Possible_Position draws random starts and marks each one it returns, so no
 * cell is returned twice, and gives (-1, -1) once its draw budget since Referesh runs out.
 * Pre_Calculated_Regions lists every fitting start for a direction instead. Vectors hold the row
 * in x and the column in y.
 */
using UnityEngine;
using System.Collections.Generic;

public class PositionFinder  {


	private	bool referesh;
	/// <summary>
	/// 1 marks a start cell already returned, in any direction. Nothing here resets it, so marks
	/// last for the instance's lifetime.
	/// </summary>
	private int[,] possiblePositions;
	/// <summary>
	/// Last row and column at which a word can start and still fit, e.g. 6 for 10 rows and a
	/// 4-letter word; both stay 0 until the first Get_Possible_Position after Referesh.
	/// </summary>
	private int maxX;
	private int maxY;
	
	private int GRID_ROW_SIZE;
	private int GRID_COL_SIZE;
	
	/**
	 * Previous regions taken for certain direction.
	 */
	private List<Vector2> mPlaces = new List<Vector2>();
	
	/// <summary>
	/// Draws since Referesh, including draws that hit a marked cell.
	/// </summary>
	private int checkedPlaces;
	private List<Vector2> triedPosition;

	/**
	 * Constructor.
	 * 
	 * @param rowSize number of rows in the matrix
	 * @param colSize number of columns in the matrix
	 */
	public PositionFinder(int rowSize, int colSize) 
	{
		GRID_ROW_SIZE = rowSize;
		GRID_COL_SIZE = colSize;
		possiblePositions = new int[rowSize, colSize];
	}

	/// <summary>
	/// The next Get_Possible_Position takes maxX and maxY from its own word and gets a fresh draw
	/// budget.
	/// </summary>
	public void Referesh(){
		referesh = true;
		checkedPlaces = 0;
	}

	/// <summary>
	/// Each draw picks a random cell in the direction's start range and recurses if it is marked.
	/// The budget is one more than the range size: on a 10 by 10 grid with a 4-letter word, RIGHT
	/// allows 71 draws over 70 cells. Unknown directions return (-1, -1) without drawing.
	/// </summary>
	public Vector2 Get_Possible_Position(string direction, string word) {
		if (referesh) {
			maxX = GRID_ROW_SIZE - word.Length;
			maxY = GRID_COL_SIZE - word.Length;
			referesh = false;
		}
		int mX = -1;
		int mY = -1;

		if (direction == "RIGHT") {
			// Integer Random.Range excludes its upper bound, so columns run 0 to maxY.
			mX = UnityEngine.Random.Range (0, GRID_ROW_SIZE);
			mY = UnityEngine.Random.Range (0, maxY+1);
			if(checkedPlaces <= GRID_ROW_SIZE * (maxY +1)){
				checkedPlaces ++;
				if(possiblePositions[mX,mY] != 1){
					possiblePositions[mX,mY] = 1;
					return new Vector2 (mX, mY);
				}else{
					return Get_Possible_Position(direction, word);
				}
			}else{
				return new Vector2 (-1, -1);
			}
		} else if (direction == "LEFT") {
			mX = UnityEngine.Random.Range (0, GRID_ROW_SIZE);
			// Columns from word length minus one to the last, e.g. 3 to 9 for a 4-letter word on
			// 10 columns.
			mY = UnityEngine.Random.Range (GRID_COL_SIZE - maxY - 1, GRID_COL_SIZE);
			if(checkedPlaces <= GRID_ROW_SIZE * (maxY +1)){
				checkedPlaces ++;
				if(possiblePositions[mX,mY] != 1){
					possiblePositions[mX,mY] = 1;
					return new Vector2 (mX, mY);
				}else{
					return Get_Possible_Position(direction, word);
				}
			}else{
				return new Vector2 (-1, -1);
			}
		} else if (direction == "UP") {
			// Rows 0 to maxX, leaving room toward higher row indices; DOWN mirrors this.
			mX = UnityEngine.Random.Range (0, maxX+1);
			mY = UnityEngine.Random.Range (0, GRID_COL_SIZE);
			if(checkedPlaces <= (maxX+1) * GRID_COL_SIZE){
				checkedPlaces ++;
				if(possiblePositions[mX,mY] != 1){
					possiblePositions[mX,mY] = 1;
					return new Vector2 (mX, mY);
				}else{
					return Get_Possible_Position(direction, word);
				}
			}else{
				return new Vector2 (-1, -1);
			}
		} else if (direction == "DOWN") {
			mX = UnityEngine.Random.Range (GRID_ROW_SIZE - maxX - 1, GRID_ROW_SIZE);
			mY = UnityEngine.Random.Range (0, GRID_COL_SIZE);
			if(checkedPlaces <= (maxX+1) * GRID_COL_SIZE){
				checkedPlaces ++;
				if(possiblePositions[mX,mY] != 1){
					possiblePositions[mX,mY] = 1;
					return new Vector2 (mX, mY);
				}else{
					return Get_Possible_Position(direction, word);
				}
			}else{
				return new Vector2 (-1, -1);
			}
		} else if (direction == "RIGHT_UP") {
			// Diagonals combine both ranges, e.g. 7 by 7 = 49 start cells for a 4-letter word on
			// 10 by 10.
			mX = UnityEngine.Random.Range (0, maxX+1);
			mY = UnityEngine.Random.Range (0, maxY+1);
			if(checkedPlaces <= (maxX+1) * (maxY+1)){
				checkedPlaces ++;
				if(possiblePositions[mX,mY] != 1){
					possiblePositions[mX,mY] = 1;
					return new Vector2 (mX, mY);
				}else{
					return Get_Possible_Position(direction, word);
				}
			}else{
				return new Vector2 (-1, -1);
			}
			
		} else if (direction == "RIGHT_DOWN") {
			mX = UnityEngine.Random.Range (GRID_ROW_SIZE - maxX - 1, GRID_ROW_SIZE);
			mY = UnityEngine.Random.Range (0, maxY+1);
			if(checkedPlaces <= (maxX+1) * (maxY+1)){
				checkedPlaces ++;
				if(possiblePositions[mX,mY] != 1){
					possiblePositions[mX,mY] = 1;
					return new Vector2 (mX, mY);
				}else{
					return Get_Possible_Position(direction, word);
				}
			}else{
				return new Vector2 (-1, -1);
			}
			
		} else if (direction == "LEFT_UP") {
			mX = UnityEngine.Random.Range (0, maxX+1);
			mY = UnityEngine.Random.Range (GRID_COL_SIZE - maxY - 1, GRID_COL_SIZE);
			if(checkedPlaces <= (maxX+1) * (maxY+1)){
				checkedPlaces ++;
				if(possiblePositions[mX,mY] != 1){
					possiblePositions[mX,mY] = 1;
					return new Vector2 (mX, mY);
				}else{
					return Get_Possible_Position(direction, word);
				}
			}else{
				return new Vector2 (-1, -1);
			}
			
		} else if (direction == "LEFT_DOWN") {
			mX = UnityEngine.Random.Range (GRID_ROW_SIZE - maxX - 1, GRID_ROW_SIZE);
			mY = UnityEngine.Random.Range (GRID_COL_SIZE - maxY - 1, GRID_COL_SIZE);
			if(checkedPlaces <= (maxX+1) * (maxY+1)){
				checkedPlaces ++;
				if(possiblePositions[mX,mY] != 1){
					possiblePositions[mX,mY] = 1;
					return new Vector2 (mX, mY);
				}else{
					return Get_Possible_Position(direction, word);
				}
			}else{
				return new Vector2 (-1, -1);
			}
		}else{
			return new Vector2 (-1, -1);	
		}
	}
	
	/// <summary>
	/// Appends every start cell that fits wordLength in direction, the same cells
	/// Get_Possible_Position draws from, and returns the mPlaces field itself. Without refereshList
	/// the cells join those of earlier calls; an unknown direction adds nothing.
	/// </summary>
	public List<Vector2> Pre_Calculated_Regions(string direction, int wordLength, bool refereshList) {
		if(refereshList)
			RefereshList();
		if (direction == "RIGHT") {
			int mrows = GRID_ROW_SIZE;
			int mCols = GRID_COL_SIZE - wordLength;
			for (int row = 0; row < mrows; row++) {
				for (int col = 0; col <= mCols; col++) {
					mPlaces.Add(new Vector2(row, col));
				}
			}
		}else if (direction == "LEFT") {
			int mrows = GRID_ROW_SIZE;
			int mCols = GRID_COL_SIZE - wordLength;
			for (int row = 0; row < mrows; row++) {
				for (int col = GRID_COL_SIZE - mCols - 1; col < GRID_COL_SIZE; col++) {
					mPlaces.Add(new Vector2(row, col));
				}
			}
		} else if (direction == "UP") {
			int mrows = GRID_ROW_SIZE - wordLength;
			int mCols = 0;
			for (int row = 0; row <= mrows; row++) {
				for (int col = mCols; col < GRID_COL_SIZE; col++) {
					mPlaces.Add(new Vector2(row, col));
				}
			}
		} else if (direction == "DOWN") {
			int mrows = GRID_ROW_SIZE - 1;
			int mRowEnd = wordLength - 1;
			int mCols = 0;
			// Rows run from the last index down to wordLength - 1.
			for (int row = mrows; row >= mRowEnd; row--) {
				for (int col = mCols; col < GRID_COL_SIZE; col++) {
					mPlaces.Add(new Vector2(row, col));
				}
			}
		} else if (direction == "RIGHT_UP") {
			int mrows = GRID_ROW_SIZE - wordLength;
			int mcols = GRID_COL_SIZE - wordLength;
			
			for (int row = 0; row <= mrows; row++) {
				for (int col = 0; col <= mcols; col++) {
					mPlaces.Add(new Vector2(row, col));
				}
			}
		} else if (direction == "RIGHT_DOWN") {
			int mrows = GRID_ROW_SIZE - 1;
			int mRowEnd = wordLength - 1;
			int mCols = GRID_COL_SIZE - wordLength;
			
			for (int row = mrows; row >= mRowEnd; row--) {
				for (int col = 0; col <= mCols; col++) {
					mPlaces.Add(new Vector2(row, col));
				}
			}
		}else if (direction == "LEFT_UP") {
			int mrows = GRID_ROW_SIZE - wordLength;
			int mcols = GRID_COL_SIZE - wordLength;
			
			for (int row = mrows; row >= 0; row--) {
				for (int col = GRID_COL_SIZE - mcols - 1; col < GRID_COL_SIZE; col++) {
					mPlaces.Add(new Vector2(row, col));
				}
			}
		} else if (direction == "LEFT_DOWN") {
			int mrows = GRID_ROW_SIZE - wordLength;
			int mcols = GRID_COL_SIZE - wordLength;
			for (int row = (GRID_ROW_SIZE - mrows - 1); row < GRID_ROW_SIZE; row++) {
				for (int col = GRID_COL_SIZE - mcols - 1; col < GRID_COL_SIZE; col++) {
					mPlaces.Add(new Vector2(row, col));
				}
			}
		}
		return mPlaces;
	}
	public void RefereshList() {
		// Replaces rather than clears the list, so a list returned earlier keeps its contents.
		mPlaces = new List<Vector2>();
	}
}
