/*
 * Exports the rows of a DataGridView to a CSV file through an ExportToCsv dialog, and only for an
 * admin session. ExportDataGridtoCsv stores the grid, opens the dialog modally and wires its
 * StartExportData event to StartExportDataGridToCsv. That method rebuilds the whole text in a
 * StringBuilder: an optional header line, then one line per row. It then writes the text to the
 * chosen file in one step. The separator, quoting choice and file path are read from the dialog,
 * and progress and messages go back to it.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ElbeRel.Model.User;
using System.IO;

namespace ElbeRel.Presenter.Notice
{
	class DataExport : PresenterBase <View.DataManagement.ExportToCsv>
	{
		private DataGridView _dataGrid;
		private StringBuilder _dataExport;
		private StreamWriter _streamWriter;
		/// <summary>
		/// Row number used for progress and messages; reset to 1 before each export, so a repeated
		/// export from the same dialog starts counting again.
		/// </summary>
		private int index = 1;

		public DataExport(){}

		/// <summary>
		/// Metoda eksportuje dane z DataGrida do pliku CSV 
		/// </summary>
		/// <param name="dgv">DataGrid</param>
		internal void ExportDataGridtoCsv(DataGridView dgv) 
		{
			// The check runs before the dialog is created, so a non-admin sees only the message
			// and no export dialog.
			if (!UserSession.Instance.IsAdmin) 
			{
				MessageBox.Show("Brak uprawnień do wykonania procedury!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			_dataGrid = dgv;
			View = new View.DataManagement.ExportToCsv();
			View.StartExportData += new Action(StartExportDataGridToCsv);
			// The maximum equals the grid's row count, matching the one ReportProgress call per
			// row in AppendData.
			View.SetProgressMaxValue(_dataGrid.Rows.Count);
			View.ShowDialog();
		}

		private void StartExportDataGridToCsv() 
		{
			if (_dataGrid != null) 
			{
				// A fresh builder for each start keeps a second export from appending to the text
				// of the previous one.
				_dataExport = new StringBuilder();
				index = 1;
				if (View.ExportDataHeader)
					AppendDataHeader();
				AppendData();
				SaveDataToFile();
			}
		}

		private void SaveDataToFile()
		{
			try
			{
				View.AppendMessage("Zapis danych do pliku ...",true);
				// The false argument overwrites an existing file rather than appending to it.
				_streamWriter = new StreamWriter(View.CSVFile, false);
				_streamWriter.Write(_dataExport.ToString());
				_streamWriter.Close();
				View.AppendMessage(String.Format("Dane zostały wyeksportowane do pliku: {0}", View.CSVFile), true);
			}
			catch (Exception e)
			{
				// A write failure is reported in the dialog and not rethrown.
				View.AppendMessage(String.Format("Wystąpił błąd podczas zapisu danych: {0}", e.Message), true);
			}
		}

		private void AppendData() 
		{
			int cols = _dataGrid.Columns.Count;
			foreach (DataGridViewRow row in _dataGrid.Rows)
			{
				try
				{
					for (int i = 0; i < cols; i++)
					{
						// A null cell becomes an empty field.
						string value = (row.Cells[i].Value == null) ? "" : row.Cells[i].Value.ToString();
						// A value holding the separator, a quote or a line break is always quoted,
						// with its quotes doubled, so it stays one cell.
						if (View.DataInQuotes || value.IndexOfAny(new char[] { View.CSVSeparator, '"', '\r', '\n' }) >= 0)
							_dataExport.AppendFormat("\"{0}\"", value.Replace("\"", "\"\""));
						else
							_dataExport.Append(value);
						// A separator goes between cells and a line break after the last one; with
						// three columns a, b, c and ';' the line is "a;b;c".
						if (i + 1 != cols)
							_dataExport.Append(View.CSVSeparator);
						else
							_dataExport.AppendFormat("{0}", Environment.NewLine);
					}
				}
				catch (NullReferenceException)
				{
					View.AppendMessage(String.Format("Wystąpił problem z eksportem wiersza nr.: {0}. Pusta wartość", index),true);
				}
				catch (Exception e)
				{
					View.AppendMessage(String.Format("Wystąpił problem z eksportem wiersza nr.: {0}, {1}", index, e.Message),true);
					// dodajemy znak nowej linii i przechodzimy do kolejengo przebiegu petli
					_dataExport.AppendFormat("{0}", Environment.NewLine);
					continue;
				}
				finally 
				{
					// The finally block also runs after continue, so every row advances the
					// progress and the row number, failed rows included.
					View.ReportProgress(index++);
				}
			}
		}

		private void AppendDataHeader()
		{
			if (_dataGrid != null)
			{
				for (int i = 0; i < _dataGrid.Columns.Count; i++)
				{
					_dataExport.Append(_dataGrid.Columns[i].HeaderText);
					if (i + 1 != _dataGrid.Columns.Count)
						_dataExport.Append(View.CSVSeparator);
					else
						_dataExport.AppendFormat("{0}", Environment.NewLine);
				}
			}
		}

		
	}
}
