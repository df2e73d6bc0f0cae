// Stand-in for the maker's presentation library (GaltaRio.Lib.DI_LibBAL.UI.Presentations).
// A presentation here is an Excel 97-2003 workbook read with ExcelDataReader: on the first
// sheet, A1 is the title and each later row is a label followed by its value(s).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Xml.Serialization;
using ExcelDataReader;

namespace GaltaRio.Lib.DI_LibBAL.UI.Presentations
{
    public class Presentation
    {
        public enum PresentationType { Table, Graph, Map, Meta }

        public string Title { get; set; }

        /// <summary>Each row: the label, then the values.</summary>
        public List<List<string>> Rows { get; set; }

        internal static T Read<T>(string path) where T : Presentation, new()
        {
            T presentation = new T();
            presentation.Rows = new List<List<string>>();
            using (FileStream stream = File.OpenRead(path))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateBinaryReader(stream))
            {
                bool first = true;
                while (reader.Read())
                {
                    List<string> cells = new List<string>();
                    for (int i = 0; i < reader.FieldCount; i++)
                        cells.Add(Convert.ToString(reader.GetValue(i)));
                    while (cells.Count > 0 && cells[cells.Count - 1].Length == 0)
                        cells.RemoveAt(cells.Count - 1);
                    if (first)
                        presentation.Title = cells.Count > 0 ? cells[0] : string.Empty;
                    else if (cells.Count > 0)
                        presentation.Rows.Add(cells);
                    first = false;
                }
            }
            return presentation;
        }

        /// <summary>
        /// The presentation in the file, or null when it can't be read as a workbook.
        /// </summary>
        internal static T TryRead<T>(string path) where T : Presentation, new()
        {
            try
            {
                return Read<T>(path);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The presentation as the text the map preview control takes (XML). Throws when the file
        /// cannot be read as a workbook.
        /// </summary>
        public static string GetSerializedPresentationText(string path, PresentationType presentationType)
        {
            StringWriter writer = new StringWriter();
            new XmlSerializer(typeof(Map)).Serialize(writer, Read<Map>(path));
            return writer.ToString();
        }

        internal static Map Deserialize(string serializedText)
        {
            return (Map)new XmlSerializer(typeof(Map)).Deserialize(new StringReader(serializedText));
        }

        /// <summary>
        /// Draws the title and the rows as text lines; the map and graph drawings start from it.
        /// </summary>
        internal Bitmap DrawText(Size size, int maxRows)
        {
            Bitmap bitmap = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font titleFont = new Font("Tahoma", 9F, FontStyle.Bold))
            using (Font font = new Font("Tahoma", 8F))
            {
                g.Clear(Color.White);
                g.DrawString(Title, titleFont, Brushes.Black, new RectangleF(4, 4, bitmap.Width - 8, 32));
                float y = 38;
                for (int i = 0; i < Rows.Count && i < maxRows; i++, y += 14)
                    g.DrawString(string.Join("  ", Rows[i].ToArray()), font, Brushes.DimGray, 4, y);
            }
            return bitmap;
        }
    }

    public class TablePresentation : Presentation
    {
    }

    public class GraphPresentation : Presentation
    {
        /// <summary>
        /// Bars of each row's first number under the title.
        /// </summary>
        internal Bitmap DrawBars(Size size)
        {
            Bitmap bitmap = DrawText(size, 0);
            List<KeyValuePair<string, double>> bars = new List<KeyValuePair<string, double>>();
            double max = 0, value;
            foreach (List<string> row in Rows)
            {
                if (row.Count > 1 && double.TryParse(row[1], out value))
                {
                    bars.Add(new KeyValuePair<string, double>(row[0], value));
                    max = Math.Max(max, Math.Abs(value));
                }
            }
            if (bars.Count == 0 || max == 0) return bitmap;
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font font = new Font("Tahoma", 7F))
            {
                float top = 40, bottom = bitmap.Height - 16, slot = (bitmap.Width - 8f) / bars.Count;
                for (int i = 0; i < bars.Count; i++)
                {
                    float height = (float)(Math.Abs(bars[i].Value) / max * (bottom - top));
                    float x = 4 + i * slot;
                    g.FillRectangle(Brushes.SteelBlue, x + slot * 0.15f, bottom - height, slot * 0.7f, height);
                    g.DrawString(bars[i].Key, font, Brushes.Black, new RectangleF(x, bottom + 2, slot, 14));
                }
            }
            return bitmap;
        }
    }

    public class Map : Presentation
    {
        /// <summary>
        /// Writes the map's drawing (title and rows; no map renderer here) as folder/name.extension.
        /// </summary>
        public void GetMapImage(string folder, string name, string extension)
        {
            using (Bitmap bitmap = DrawText(new Size(400, 300), 17))
                bitmap.Save(Path.Combine(folder, name + "." + extension), ImageFormat.Png);
        }
    }
}
