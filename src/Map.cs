/*
 * Holds a rectangular grid of cells that covers the map's XZ plane. It loads the grid and a list
 * of revive points from a binary buffer and can write them back in the same layout. It maps world
 * positions to cells and interpolates ground height across cells. It marks and unmarks dynamic
 * obstacles on the cells under a circle, a rotated rectangle or one side of a line. LoadMapFile
 * must run before ParseArea, which flood-fills connected grass, revive and battle cells into
 * numbered areas registered with the BattleScene singleton.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class Map
{
	public Map()
	{
	}

	/// <summary>
	/// Half sizes use integer division, so an odd height or width loses its remainder. The caller
	/// supplies the cell array and the row and column counts, and they must agree.
	/// </summary>
	public Map(int height, int width, Cell[,] cells, int cellSize, int colunmCount, int rowCount, SVector3 centerPos)
	{
		this.m_nHeight = height;
		this.m_nHalfHeight = height / 2;
		this.m_nWidth = width;
		this.m_nHalfWidth = width / 2;
		this.mCellsArry = cells;
		this.m_nCellSize = cellSize;
		this.m_nColumnCount = colunmCount;
		this.m_nRowCount = rowCount;
		this.m_mapCenterPos = centerPos;
	}

	public int width
	{
		get
		{
			return this.m_nWidth;
		}
	}

	public int height
	{
		get
		{
			return this.m_nHeight;
		}
	}

	public int cellSize
	{
		get
		{
			return this.m_nCellSize;
		}
		set
		{
			this.m_nCellSize = value;
		}
	}

	public int columnCount
	{
		get
		{
			return this.m_nColumnCount;
		}
		set
		{
			this.m_nColumnCount = value;
		}
	}

	public int rowCount
	{
		get
		{
			return this.m_nRowCount;
		}
		set
		{
			this.m_nRowCount = value;
		}
	}

	public SVector3 centerPos
	{
		get
		{
			return this.m_mapCenterPos;
		}
		set
		{
			this.m_mapCenterPos = value;
		}
	}

	/// <summary>
	/// Returns null instead of throwing when either index is outside the grid; GetWorldPosHeight
	/// relies on this to detect missing neighbour cells.
	/// </summary>
	public Cell this[int nRowIdx, int nColumnIdx]
	{
		get
		{
			if (nRowIdx < 0 || nRowIdx >= this.rowCount || nColumnIdx < 0 || nColumnIdx >= this.columnCount)
			{
				return null;
			}
			return this.mCellsArry[nRowIdx, nColumnIdx];
		}
	}

	/// <summary>
	/// Calls Clear on every cell and then drops the array, so a second call returns at once through
	/// the null check.
	/// </summary>
	public void Clear()
	{
		if (this.mCellsArry == null)
		{
			return;
		}
		for (int i = 0; i < this.m_nRowCount; i++)
		{
			for (int j = 0; j < this.m_nColumnCount; j++)
			{
				this.mCellsArry[i, j].Clear();
			}
		}
		this.mCellsArry = null;
	}

	/// <summary>
	/// Converts world x/z to row/column. Rows count downward from the top edge (centre.y + half
	/// height), so a larger z gives a smaller row. centerPos.y holds the map's z centre here.
	/// </summary>
	public Cell GetCellByWorldPos(SVector3 sLogicPos)
	{
		int num = (this.m_mapCenterPos.y + this.m_nHalfHeight - sLogicPos.z) / this.m_nCellSize;
		int num2 = (sLogicPos.x - (this.m_mapCenterPos.x - this.m_nHalfWidth)) / this.m_nCellSize;
		// Truncation maps points up to a cell beyond the top or left edge to 0; they are off the map.
		if (num < 0 || num >= this.rowCount || num2 < 0 || num2 >= this.columnCount || sLogicPos.z > this.m_mapCenterPos.y + this.m_nHalfHeight || sLogicPos.x < this.m_mapCenterPos.x - this.m_nHalfWidth)
		{
			return null;
		}
		return this.mCellsArry[num, num2];
	}

	/// <summary>
	/// Bilinear-style height lookup: the cell square is split along the diagonal from its top-left
	/// to its bottom-right corner. The point is blended by barycentric weights, in thousandths,
	/// over the three corners of the triangle it falls in. The corner heights are taken from the
	/// centre heights of this cell and its neighbours. If the point is off the map or a needed
	/// neighbour is outside the grid, the caller's own y is returned unchanged.
	/// </summary>
	public int GetWorldPosHeight(SVector3 sLogicPos)
	{
		Cell cellByWorldPos = this.GetCellByWorldPos(sLogicPos);
		if (cellByWorldPos == null)
		{
			return sLogicPos.y;
		}
		int rowIndex = (int)cellByWorldPos.rowIndex;
		int columnIndex = (int)cellByWorldPos.columnIndex;
		int num = this.m_nCellSize / 2;
		long num2 = 0L;
		long num3 = 0L;
		// Top-left corner of the cell, carrying this cell's centre height.
		SVector3 sVector;
		sVector.x = cellByWorldPos.centerPos.x - num;
		sVector.y = cellByWorldPos.centerPos.y;
		sVector.z = cellByWorldPos.centerPos.z + num;
		// Bottom-right corner, carrying the height of the diagonal neighbour one row down and one
		// column right.
		SVector3 sVector2;
		sVector2.x = cellByWorldPos.centerPos.x + num;
		if (this[rowIndex + 1, columnIndex + 1] == null)
		{
			return sLogicPos.y;
		}
		sVector2.y = this.mCellsArry[rowIndex + 1, columnIndex + 1].centerPos.y;
		sVector2.z = cellByWorldPos.centerPos.z - num;
		SVector3 sVector3;
		// Compares the distance from the left edge with the distance from the top edge; a larger
		// distance from the left puts the point in the upper-right triangle.
		if (sLogicPos.x - sVector.x > sVector.z - sLogicPos.z)
		{
			sVector3.x = cellByWorldPos.centerPos.x + num;
			if (this[rowIndex, columnIndex + 1] == null)
			{
				return sLogicPos.y;
			}
			sVector3.y = this.mCellsArry[rowIndex, columnIndex + 1].centerPos.y;
			sVector3.z = cellByWorldPos.centerPos.z + num;
			// With cellSize 1000, a point 300 right of the left edge and 100 below the top gives a
			// weight of 100 here and 700 on the next line. That leaves 200 for the top-right
			// corner.
			num3 = 1000L * (sVector3.z - sLogicPos.z) / (long)this.m_nCellSize;
			num2 = 1000L * (sVector3.x - sLogicPos.x) / (long)this.m_nCellSize;
		}
		else
		{
			sVector3.x = cellByWorldPos.centerPos.x - num;
			if (this[rowIndex + 1, columnIndex] == null)
			{
				return sLogicPos.y;
			}
			sVector3.y = this.mCellsArry[rowIndex + 1, columnIndex].centerPos.y;
			sVector3.z = cellByWorldPos.centerPos.z - num;
			// Lower-left triangle: the third corner is the bottom-left one, taken from the cell
			// one row down, and the weights are measured from that corner.
			num3 = 1000L * (sLogicPos.x - sVector3.x) / (long)this.m_nCellSize;
			num2 = 1000L * (sLogicPos.z - sVector3.z) / (long)this.m_nCellSize;
		}
		// The three weights sum to 1000, so dividing by 1000 returns a weighted average of the
		// three corner heights in world units.
		return (int)(((1000L - num2 - num3) * (long)sVector3.y + num2 * (long)sVector.y + num3 * (long)sVector2.y) / 1000L);
	}

	/// <summary>
	/// Returns fixed-point grid coordinates in thousandths of a cell, with the row in x and the
	/// column in y. For example, cellSize 1000, half width 5000, centre x 0 and sPos.x 2500 give y
	/// = 7500, which is column 7.5. Callers divide by 1000 to get whole indices.
	/// </summary>
	public SVector3 GetMapPos(SVector3 sPos)
	{
		SVector3 mapPos;
		mapPos.y = (int)((long)1000 * (long)(sPos.x + this.m_nHalfWidth - this.m_mapCenterPos.x) / (long)this.m_nCellSize);
		mapPos.x = (int)((long)1000 * (long)(this.m_mapCenterPos.y + this.m_nHalfHeight - sPos.z) / (long)this.m_nCellSize);
		mapPos.z = 0;
		return mapPos;
	}

	/// <summary>
	/// Writes the header and then nine fields per cell, row by row, followed by the revive points,
	/// in the order LoadMapFile reads them back. Any existing file is deleted first.
	/// </summary>
	public void SaveMapToFile(string fileName)
	{
		string directoryName = Path.GetDirectoryName(fileName);
		if (!Directory.Exists(directoryName))
		{
			Directory.CreateDirectory(directoryName);
		}
		if (File.Exists(fileName))
		{
			File.Delete(fileName);
		}
		using (FileStream fileStream = new FileStream(fileName, FileMode.OpenOrCreate))
		{
			BinaryWriter binaryWriter = new BinaryWriter(fileStream);
			// The header holds cell size, row count, column count and the centre's x and y. Width
			// and height are not stored; the loader derives them.
			binaryWriter.Write(this.m_nCellSize);
			binaryWriter.Write(this.rowCount);
			binaryWriter.Write(this.columnCount);
			binaryWriter.Write(this.m_mapCenterPos.x);
			binaryWriter.Write(this.m_mapCenterPos.y);
			for (int i = 0; i < this.rowCount; i++)
			{
				for (int j = 0; j < this.columnCount; j++)
				{
					Cell cell = this.mCellsArry[i, j];
					binaryWriter.Write(cell.mFlagValue);
					binaryWriter.Write(cell.centerPos.y);
					// Area ids above 1 are clamped back to 1 on the live cells themselves, not
					// just in the file. After saving, the labels assigned by ParseArea are lost in
					// memory and the cells read as unlabelled area cells again.
					if (cell.mGrassId > 1)
					{
						cell.mGrassId = 1;
					}
					binaryWriter.Write(cell.mGrassId);
					if (cell.mReviveAreaId > 1)
					{
						cell.mReviveAreaId = 1;
					}
					binaryWriter.Write(cell.mReviveAreaId);
					if (cell.mBattleAreaId > 1)
					{
						cell.mBattleAreaId = 1;
					}
					binaryWriter.Write(cell.mBattleAreaId);
					binaryWriter.Write(cell.mBornAreaCampType);
				}
			}
			binaryWriter.Write(this.mLstRevivePoint.Count);
			for (int k = 0; k < this.mLstRevivePoint.Count; k++)
			{
				MapRevivePoint mapRevivePoint = this.mLstRevivePoint[k];
				binaryWriter.Write(mapRevivePoint.x);
				binaryWriter.Write(mapRevivePoint.z);
			}
			binaryWriter.Flush();
		}
	}

	/// <summary>
	/// Rebuilds the whole grid from the buffer and replaces any existing cells and revive points. A
	/// null buffer leaves the map untouched.
	/// </summary>
	public void LoadMapFile(byte[] buff)
	{
		if (buff == null)
		{
			return;
		}
		using (MemoryStream memoryStream = new MemoryStream(buff))
		{
			using (BinaryReader binaryReader = new BinaryReader(memoryStream))
			{
				this.m_nCellSize = binaryReader.ReadInt32();
				this.m_nRowCount = binaryReader.ReadInt32();
				this.m_nColumnCount = binaryReader.ReadInt32();
				this.m_mapCenterPos.x = binaryReader.ReadInt32();
				this.m_mapCenterPos.y = binaryReader.ReadInt32();
				// Width and height are derived as cells times cell size, for example 4 rows of
				// 1000 giving height 4000 and half height 2000.
				this.m_nHeight = this.m_nCellSize * this.m_nRowCount;
				this.m_nHalfHeight = this.m_nHeight / 2;
				this.m_nWidth = this.m_nCellSize * this.m_nColumnCount;
				this.m_nHalfWidth = this.m_nWidth / 2;
				// World x of column 0's centre and world z of row 0's centre. Row 0 is the top
				// edge, so z decreases as the row index grows. With the example above and centre y
				// 0, row 0 sits at z 1500 and row 3 at z -1500.
				int num = this.m_mapCenterPos.x + (-this.m_nHalfWidth + this.m_nCellSize / 2);
				int num2 = this.m_mapCenterPos.y + (this.m_nHalfHeight - this.m_nCellSize / 2);
				this.mCellsArry = new Cell[this.rowCount, this.columnCount];
				for (int i = 0; i < this.rowCount; i++)
				{
					int num3 = num2 - i * this.cellSize;
					for (int j = 0; j < this.columnCount; j++)
					{
						int num4 = num + j * this.cellSize;
						// Cell centres are computed from the grid geometry; only the height (y) is
						// read from the buffer.
						SVector3 centerPos = new SVector3(num4, 0, num3);
						byte flagValue = binaryReader.ReadByte();
						centerPos.y = binaryReader.ReadInt32();
						byte b = binaryReader.ReadByte();
						// Grass, revive and battle ids are normalised to 0 or 1, where 1 marks a
						// cell that ParseArea has yet to group into an area.
						if (b > 1)
						{
							b = 1;
						}
						byte b2 = binaryReader.ReadByte();
						if (b2 > 1)
						{
							b2 = 1;
						}
						byte b3 = binaryReader.ReadByte();
						if (b3 > 1)
						{
							b3 = 1;
						}
						byte b4 = binaryReader.ReadByte();
						// Camp types 0 to 2 are kept as they are; anything from 3 upward becomes
						// 255, which ParseArea skips.
						if (b4 >= 3)
						{
							b4 = byte.MaxValue;
						}
						this.mCellsArry[i, j] = new Cell(centerPos, flagValue);
						this.mCellsArry[i, j].rowIndex = (short)i;
						this.mCellsArry[i, j].columnIndex = (short)j;
						this.mCellsArry[i, j].mGrassId = b;
						this.mCellsArry[i, j].mReviveAreaId = b2;
						this.mCellsArry[i, j].mBattleAreaId = b3;
						this.mCellsArry[i, j].mBornAreaCampType = b4;
					}
				}
				// Revive points follow the grid as a count and then x,z pairs. The list is cleared
				// first so repeated loads do not accumulate points.
				int num5 = binaryReader.ReadInt32();
				this.mLstRevivePoint.Clear();
				for (int k = 0; k < num5; k++)
				{
					int num6 = binaryReader.ReadInt32();
					int num7 = binaryReader.ReadInt32();
					MapRevivePoint mapRevivePoint = new MapRevivePoint();
					mapRevivePoint.x = num6;
					mapRevivePoint.z = num7;
					this.mLstRevivePoint.Add(mapRevivePoint);
				}
			}
		}
	}

	/// <summary>
	/// Loads the buffer through the resource system. If the load does not yield a TextAsset,
	/// nothing is changed.
	/// </summary>
	public void LoadMapFromFile(string fileName)
	{
		TextAsset textAsset = Singleton<CResourceSys>.instance.Load(EResType.EConfig, fileName, null) as TextAsset;
		if (null != textAsset)
		{
			this.LoadMapFile(textAsset.bytes);
		}
	}

	/// <summary>
	/// Scans every cell. Each still-unlabelled grass, revive or battle cell starts a new area, and
	/// a flood fill relabels the whole connected region so it is not counted again. The id counters
	/// are not reset here, so a second call continues numbering from where the last one stopped.
	/// </summary>
	public void ParseArea()
	{
		Singleton<BattleScene>.instance.InitNormalArea();
		byte b;
		for (int i = 0; i < this.m_nRowCount; i++)
		{
			for (int j = 0; j < this.m_nColumnCount; j++)
			{
				Cell cell = this.mCellsArry[i, j];
				if (cell.mGrassId == 1)
				{
					// Post-increment: the area is created with the counter's current value,
					// starting at 2, and then the byte counter advances. Being a byte, it wraps to
					// 0 after 255.
					this.m_btCurGrassId = (byte)((int)(b = this.m_btCurGrassId) + 1);
					Grass grass = Singleton<BattleScene>.instance.CreateGrass(b);
					this.ReSetGrassId(cell, grass.id);
				}
				if (cell.mReviveAreaId == 1)
				{
					this.m_btCurReviveAreaId = (byte)((int)(b = this.m_btCurReviveAreaId) + 1);
					ReviveArea reviveArea = Singleton<BattleScene>.instance.CreateReviveArea(b);
					// The rectangle starts at this cell's centre and is widened by the flood fill
					// to enclose the centres of every cell in the region.
					SRect rect = new SRect(cell.centerPos.x, cell.centerPos.z, 0, 0);
					this.ReSetReviveAreaId(cell, reviveArea.id, ref rect);
					reviveArea.SetRect(rect);
				}
				if (cell.mBattleAreaId == 1)
				{
					this.m_btCurBattleAreaId = (byte)((int)(b = this.m_btCurBattleAreaId) + 1);
					BattleArea battleArea = Singleton<BattleScene>.instance.CreateBattleArea(b);
					SRect rect2 = new SRect(cell.centerPos.x, cell.centerPos.z, 0, 0);
					this.ReSetBattleAreaId(cell, battleArea.id, ref rect2);
					battleArea.SetRect(rect2);
				}
				// Only one born area is created per camp type, the first time a cell of that type
				// is seen; 255 means no camp.
				if (cell.mBornAreaCampType < 3 && Singleton<BattleScene>.instance.GetBornArea(cell.mBornAreaCampType) == null)
				{
					Singleton<BattleScene>.instance.CreateBornArea(cell.mBornAreaCampType);
				}
			}
		}
		// Logs the number of grass areas created so far and the number of born areas.
		Debug.Log("草丛数量：" + this.m_btCurGrassId + ",出生区域数量:" + Singleton<BattleScene>.instance.lstBornArea.Count);
	}

	public bool IsValidateCell(int nRow, int nColumn)
	{
		return nRow >= 0 && nRow < this.rowCount && nColumn >= 0 && nColumn < this.columnCount;
	}

	/// <summary>
	/// The unit's own dynamic barrier is lifted for the check so the unit does not block itself. It
	/// is restored only when the removal reported that something was removed. A position off the
	/// map is never reachable.
	/// </summary>
	public bool IsReachable(SVector3 sPos, Unit cUnit, byte mask = 255)
	{
		Cell cellByWorldPos = this.GetCellByWorldPos(sPos);
		if (cellByWorldPos == null)
		{
			return false;
		}
		bool flag = false;
		if (cUnit != null)
		{
			flag = cUnit.RemoveDynamicBarrier();
		}
		bool result = cellByWorldPos.Walkable(mask, cUnit);
		if (flag)
		{
			cUnit.AddDynamicBarrier();
		}
		return result;
	}

	/// <summary>
	/// Add and remove pairs forward to the same routine with a flag. A removal must use the same
	/// geometry and unit as the matching add to touch the same cells.
	/// </summary>
	public void AddSideDynamicBarrier(SVector3 sStart, SVector3 sEnd, Unit cUnit)
	{
		this.ModifSideDynamicBarrier(true, sStart, sEnd, cUnit);
	}

	public void RemoveSideDynamicBarrier(SVector3 sStart, SVector3 sEnd, Unit cUnit)
	{
		this.ModifSideDynamicBarrier(false, sStart, sEnd, cUnit);
	}

	public void AddDynamicBarrier(SVector3 sPos, SVector3 sDir, int nHalfWidth, int nHalfHeight, ObstacleType eObstacleType, Unit cUnit)
	{
		this.ModifDynamicBarrier(true, sPos, sDir, nHalfWidth, nHalfHeight, eObstacleType, cUnit);
	}

	public void AddDynamicBarrier(SVector3 sPos, int nDis, ObstacleType eObstacleType, Unit cUnit)
	{
		this.ModifDynamicBarrier(true, sPos, nDis, eObstacleType, cUnit);
	}

	public void RemoveDynamicBarrier(SVector3 sPos, int nDis, ObstacleType eObstacleType, Unit cUnit)
	{
		this.ModifDynamicBarrier(false, sPos, nDis, eObstacleType, cUnit);
	}

	public void RemoveDynamicBarrier(SVector3 sPos, SVector3 sDir, int nWidth, int nHeight, ObstacleType eObstacleType, Unit cUnit)
	{
		this.ModifDynamicBarrier(false, sPos, sDir, nWidth, nHeight, eObstacleType, cUnit);
	}

	/// <summary>
	/// Marks the cell containing sPos, plus every cell whose centre lies strictly within nDis in
	/// XZ. Only a square window of rows and columns is scanned: nDis/cellSize + 1 on each side,
	/// clamped to the grid. For example, nDis 2500 with cellSize 1000 scans 3 rows and columns each
	/// way.
	/// </summary>
	private void ModifDynamicBarrier(bool bIsAdd, SVector3 sPos, int nDis, ObstacleType eObstacleType, Unit cUnit)
	{
		Cell cellByWorldPos = this.GetCellByWorldPos(sPos);
		if (cellByWorldPos == null)
		{
			return;
		}
		SVector3 mapPos = this.GetMapPos(sPos);
		mapPos.x /= 1000;
		mapPos.y /= 1000;
		int num = nDis / this.m_nCellSize;
		int num2 = Mathf.Min(mapPos.x + num + 1, this.rowCount - 1);
		int num3 = Mathf.Min(mapPos.y + num + 1, this.columnCount - 1);
		for (int i = Mathf.Max(mapPos.x - num - 1, 0); i <= num2; i++)
		{
			for (int j = Mathf.Max(mapPos.y - num - 1, 0); j <= num3; j++)
			{
				Cell cell = this.mCellsArry[i, j];
				if (cellByWorldPos == cell || (cell.centerPos - sPos).sqrMagnitudeXz < (long)nDis * (long)nDis)
				{
					if (bIsAdd)
					{
						cell.AddObstacle(eObstacleType, cUnit);
					}
					else
					{
						cell.RemoveObstacle(eObstacleType, cUnit);
					}
				}
			}
		}
	}

	/// <summary>
	/// Uses the rectangle's half-diagonal as the search radius for the scan window. Each cell in
	/// the window is then tested by whether its centre lies in the rotated rectangle. The cell
	/// containing sPos is always included.
	/// </summary>
	private void ModifDynamicBarrier(bool bIsAdd, SVector3 sPos, SVector3 sDir, int nHalfWidth, int nHalfHeight, ObstacleType eObstacleType, Unit cUnit)
	{
		Cell cellByWorldPos = this.GetCellByWorldPos(sPos);
		if (cellByWorldPos == null)
		{
			return;
		}
		int val = CMath.Sqrt(nHalfWidth * nHalfWidth + nHalfHeight * nHalfHeight);
		SVector3 mapPos = this.GetMapPos(sPos);
		mapPos.x /= 1000;
		mapPos.y /= 1000;
		int num = val / this.m_nCellSize;
		int num2 = Mathf.Min(mapPos.x + num + 1, this.rowCount - 1);
		int num3 = Mathf.Min(mapPos.y + num + 1, this.columnCount - 1);
		for (int i = Mathf.Max(mapPos.x - num - 1, 0); i <= num2; i++)
		{
			for (int j = Mathf.Max(mapPos.y - num - 1, 0); j <= num3; j++)
			{
				Cell cell = this.mCellsArry[i, j];
				if (cellByWorldPos == cell || CPhysics.CheckRectangleAndPos(sPos, sDir, nHalfWidth, nHalfHeight, cell.centerPos))
				{
					if (bIsAdd)
					{
						cell.AddObstacle(eObstacleType, cUnit);
					}
					else
					{
						cell.RemoveObstacle(eObstacleType, cUnit);
					}
				}
			}
		}
	}

	/// <summary>
	/// Takes the sign of the 2D cross product of the end-to-start step and the end-to-cell step, in
	/// row and column units. Every non-basic-obstacle cell with a negative sign, one side of the
	/// line, is marked. For example, start at row 0 and end at row 5 in the same column gives the
	/// cross product -5 times the column offset, so the columns right of the line are marked. If
	/// both points fall in the same cell, nothing is marked.
	/// </summary>
	private void ModifSideDynamicBarrier(bool bIsAdd, SVector3 sStart, SVector3 sEnd, Unit cUnit)
	{
		Cell cellByWorldPos = this.GetCellByWorldPos(sStart);
		Cell cellByWorldPos2 = this.GetCellByWorldPos(sEnd);
		if (cellByWorldPos == null || cellByWorldPos2 == null)
		{
			return;
		}
		int num = (int)(cellByWorldPos.rowIndex - cellByWorldPos2.rowIndex);
		int num2 = (int)(cellByWorldPos.columnIndex - cellByWorldPos2.columnIndex);
		for (int i = 0; i < this.m_nRowCount; i++)
		{
			for (int j = 0; j < this.m_nColumnCount; j++)
			{
				Cell cell = this.mCellsArry[i, j];
				if (!cell.IsObstacle(ObstacleType.BasicObstacle))
				{
					int num3 = i - (int)cellByWorldPos2.rowIndex;
					int num4 = j - (int)cellByWorldPos2.columnIndex;
					int num5 = num * num4 - num2 * num3;
					if (num5 < 0)
					{
						if (bIsAdd)
						{
							cell.AddObstacle(ObstacleType.DynamicObstacleSide, cUnit);
						}
						else
						{
							cell.RemoveObstacle(ObstacleType.DynamicObstacleSide, cUnit);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Recursive 4-way flood fill that relabels every grass cell connected to this one and still
	/// holding 1. Relabelled cells no longer match 1, which stops the recursion from revisiting
	/// them.
	/// </summary>
	private void ReSetGrassId(Cell cCenterCell, byte btFlag)
	{
		if (cCenterCell.mGrassId != 1)
		{
			return;
		}
		cCenterCell.mGrassId = btFlag;
		int num = (int)cCenterCell.rowIndex;
		int num2 = (int)cCenterCell.columnIndex;
		if (num >= 1)
		{
			Cell cell = this.mCellsArry[num - 1, num2];
			if (cell.mGrassId == 1)
			{
				this.ReSetGrassId(cell, btFlag);
			}
		}
		if (num2 >= 1)
		{
			Cell cell2 = this.mCellsArry[num, num2 - 1];
			if (cell2.mGrassId == 1)
			{
				this.ReSetGrassId(cell2, btFlag);
			}
		}
		if (num < this.m_nRowCount - 1)
		{
			Cell cell3 = this.mCellsArry[num + 1, num2];
			if (cell3.mGrassId == 1)
			{
				this.ReSetGrassId(cell3, btFlag);
			}
		}
		if (num2 < this.m_nColumnCount - 1)
		{
			Cell cell4 = this.mCellsArry[num, num2 + 1];
			if (cell4.mGrassId == 1)
			{
				this.ReSetGrassId(cell4, btFlag);
			}
		}
	}

	/// <summary>
	/// Same flood fill for revive cells, also widening rect to the min and max centre x and z of
	/// the region. Rect's y fields hold world z.
	/// </summary>
	private void ReSetReviveAreaId(Cell cCenterCell, byte btFlag, ref SRect rect)
	{
		if (cCenterCell.mReviveAreaId != 1)
		{
			return;
		}
		cCenterCell.mReviveAreaId = btFlag;
		int num = (int)cCenterCell.rowIndex;
		int num2 = (int)cCenterCell.columnIndex;
		if (cCenterCell.centerPos.x < rect.xMin)
		{
			rect.xMin = cCenterCell.centerPos.x;
		}
		if (cCenterCell.centerPos.x > rect.xMax)
		{
			rect.xMax = cCenterCell.centerPos.x;
		}
		if (cCenterCell.centerPos.z < rect.yMin)
		{
			rect.yMin = cCenterCell.centerPos.z;
		}
		if (cCenterCell.centerPos.z > rect.yMax)
		{
			rect.yMax = cCenterCell.centerPos.z;
		}
		if (num >= 1)
		{
			Cell cell = this.mCellsArry[num - 1, num2];
			if (cell.mReviveAreaId == 1)
			{
				this.ReSetReviveAreaId(cell, btFlag, ref rect);
			}
		}
		if (num2 >= 1)
		{
			Cell cell2 = this.mCellsArry[num, num2 - 1];
			if (cell2.mReviveAreaId == 1)
			{
				this.ReSetReviveAreaId(cell2, btFlag, ref rect);
			}
		}
		if (num < this.m_nRowCount - 1)
		{
			Cell cell3 = this.mCellsArry[num + 1, num2];
			if (cell3.mReviveAreaId == 1)
			{
				this.ReSetReviveAreaId(cell3, btFlag, ref rect);
			}
		}
		if (num2 < this.m_nColumnCount - 1)
		{
			Cell cell4 = this.mCellsArry[num, num2 + 1];
			if (cell4.mReviveAreaId == 1)
			{
				this.ReSetReviveAreaId(cell4, btFlag, ref rect);
			}
		}
	}

	/// <summary>
	/// Same flood fill and bounding rectangle as for revive areas, applied to battle cells.
	/// </summary>
	private void ReSetBattleAreaId(Cell cCenterCell, byte btFlag, ref SRect rect)
	{
		if (cCenterCell.mBattleAreaId != 1)
		{
			return;
		}
		cCenterCell.mBattleAreaId = btFlag;
		int num = (int)cCenterCell.rowIndex;
		int num2 = (int)cCenterCell.columnIndex;
		if (cCenterCell.centerPos.x < rect.xMin)
		{
			rect.xMin = cCenterCell.centerPos.x;
		}
		if (cCenterCell.centerPos.x > rect.xMax)
		{
			rect.xMax = cCenterCell.centerPos.x;
		}
		if (cCenterCell.centerPos.z < rect.yMin)
		{
			rect.yMin = cCenterCell.centerPos.z;
		}
		if (cCenterCell.centerPos.z > rect.yMax)
		{
			rect.yMax = cCenterCell.centerPos.z;
		}
		if (num >= 1)
		{
			Cell cell = this.mCellsArry[num - 1, num2];
			if (cell.mBattleAreaId == 1)
			{
				this.ReSetBattleAreaId(cell, btFlag, ref rect);
			}
		}
		if (num2 >= 1)
		{
			Cell cell2 = this.mCellsArry[num, num2 - 1];
			if (cell2.mBattleAreaId == 1)
			{
				this.ReSetBattleAreaId(cell2, btFlag, ref rect);
			}
		}
		if (num < this.m_nRowCount - 1)
		{
			Cell cell3 = this.mCellsArry[num + 1, num2];
			if (cell3.mBattleAreaId == 1)
			{
				this.ReSetBattleAreaId(cell3, btFlag, ref rect);
			}
		}
		if (num2 < this.m_nColumnCount - 1)
		{
			Cell cell4 = this.mCellsArry[num, num2 + 1];
			if (cell4.mBattleAreaId == 1)
			{
				this.ReSetBattleAreaId(cell4, btFlag, ref rect);
			}
		}
	}

	public List<MapRevivePoint> mLstRevivePoint = new List<MapRevivePoint>();

	private int m_nHeight;

	private int m_nWidth;

	private int m_nCellSize;

	private int m_nColumnCount;

	private int m_nRowCount;

	/// <summary>
	/// x holds the map's centre x and y holds its centre z, as used by GetCellByWorldPos and
	/// GetMapPos.
	/// </summary>
	private SVector3 m_mapCenterPos;

	private int m_nHalfHeight;

	private int m_nHalfWidth;

	public Cell[,] mCellsArry;

	/// <summary>
	/// Area ids start at 2 because 0 means no area and 1 means an area cell not yet grouped.
	/// </summary>
	private byte m_btCurGrassId = 2;

	private byte m_btCurReviveAreaId = 2;

	private byte m_btCurBattleAreaId = 2;
}
