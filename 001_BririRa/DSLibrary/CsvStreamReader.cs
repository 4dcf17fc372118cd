using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DSLibrary
{
	/// <summary>
	/// 读取 CSV 文件:RowCount 为行数,[row, col] 从 1 开始;字段可用双引号括起(内含分隔符、换行、"" 转义)。
	/// </summary>
	public class CsvStreamReader
	{
		private readonly List<List<string>> rowAL = new List<List<string>>();

		public CsvStreamReader(string fileName, Encoding encoding, char delimiter)
		{
			string strText;
			using (StreamReader myReader = new StreamReader(clsMain.LocalPath(fileName), encoding))
			{
				strText = myReader.ReadToEnd();
			}
			List<string> myRow = new List<string>();
			StringBuilder myField = new StringBuilder();
			bool bQuoted = false;
			for (int i = 0; i < strText.Length; i++)
			{
				char c = strText[i];
				if (bQuoted)
				{
					if (c == '"' && i + 1 < strText.Length && strText[i + 1] == '"') { myField.Append('"'); i++; }
					else if (c == '"') bQuoted = false;
					else myField.Append(c);
				}
				else if (c == '"') bQuoted = true;
				else if (c == delimiter) { myRow.Add(myField.ToString()); myField.Length = 0; }
				else if (c == '\r' || c == '\n')
				{
					if (c == '\r' && i + 1 < strText.Length && strText[i + 1] == '\n') i++;
					myRow.Add(myField.ToString()); myField.Length = 0;
					AddRow(myRow);
					myRow = new List<string>();
				}
				else myField.Append(c);
			}
			myRow.Add(myField.ToString());
			AddRow(myRow);
		}

		private void AddRow(List<string> myRow)
		{
			if (myRow.Count == 1 && myRow[0].Trim() == "") return;
			rowAL.Add(myRow);
		}

		public int RowCount
		{
			get { return rowAL.Count; }
		}

		public object this[int row, int col]
		{
			get
			{
				if (row < 1 || row > rowAL.Count) throw new ArgumentOutOfRangeException("row");
				if (col < 1) throw new ArgumentOutOfRangeException("col");
				List<string> myRow = rowAL[row - 1];
				return col > myRow.Count ? "" : myRow[col - 1];
			}
		}
	}
}
