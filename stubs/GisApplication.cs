// Stand-in for the GIS host's application object. The host program can't be had, so this holds
// its overlays in memory and does the work of each call that the plug-in makes: an overlay is a
// DataTable named as the overlay, an item is a row and a property is a column named with its type
// suffix (# number, & integer, $ text). Property filters are System.Data expressions.
// Object types of the Get, Set and Evaluate calls: 0 the current item (opened from a list or just
// created), 1 the overlay numbered by the index, 2 the map window, 13 and 14 the entry numbered by
// the index of the theme being built.
namespace Cadcorp.SIS.GisLink.Library
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;

    public class GisApplication
    {
        public readonly List<DataTable> Overlays = new List<DataTable>();
        public readonly Dictionary<string, DataTable> Themes = new Dictionary<string, DataTable>();
        public readonly Dictionary<string, EventHandler> Commands = new Dictionary<string, EventHandler>();
        private readonly Dictionary<string, string> filters = new Dictionary<string, string>();
        private readonly Dictionary<string, DataRow[]> lists = new Dictionary<string, DataRow[]>();
        private readonly Dictionary<string, ListCursor> cursors = new Dictionary<string, ListCursor>();
        private DataRow item;
        private DataTable theme;
        private DataTable newItems;

        private class ListCursor
        {
            public DataRow[] Rows;
            public string[] Fields;
            public int Position;
        }

        public void AddCommand(string caption, EventHandler click) => Commands[caption] = click;

        public int GetInt(int objType, int index, string name)
        {
            if (objType == 2 && name == "_nOverlay&") return Overlays.Count;
            throw new ArgumentException(name);
        }

        public string GetStr(int objType, int index, string name)
        {
            if (objType == 1 && name == "_name$") return Overlays[index].TableName;
            if (objType == 1 && name == "_properties$")
                return string.Join("\t", Overlays[index].Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            throw new ArgumentException(name);
        }

        public void SetFlt(int objType, int index, string name, double value) => Set(Target(objType, index), name, value);
        public void SetInt(int objType, int index, string name, int value) => Set(Target(objType, index), name, value);
        public void SetStr(int objType, int index, string name, string value) => Set(Target(objType, index), name, value);

        public double EvaluateFlt(int objType, int index, string name) =>
            Convert.ToDouble(Target(objType, index)[name], CultureInfo.InvariantCulture);

        private DataRow Target(int objType, int index) => objType == 0 ? item : theme.Rows[index];

        private static void Set(DataRow row, string name, object value)
        {
            if (!row.Table.Columns.Contains(name)) row.Table.Columns.Add(name, value.GetType());
            row[name] = value;
        }

        public void CreatePropertyFilter(string name, string formula) => filters[name] = formula;

        // The locus (a spatial limit) is not taken: every item of the overlay that passes the filter is listed.
        public void ScanOverlay(string list, int overlay, string filter, string locus) =>
            lists[list] = Overlays[overlay].Select(filter == "" ? "" : filters[filter]);

        public int GetListSize(string list) => lists[list].Length;

        public void OpenList(string list, int index) => item = lists[list][index];

        public void OpenListCursor(string cursor, string list, string fields) =>
            cursors[cursor] = new ListCursor { Rows = lists[list], Fields = fields.Split('\t') };

        public void MoveCursorToBegin(string cursor) => cursors[cursor].Position = 0;

        public void MoveCursor(string cursor, int count) => cursors[cursor].Position += count;

        // A field that the item lacks, or has no value for, reads as empty.
        public string GetCursorFieldValues(string cursor, string separator, string options)
        {
            var c = cursors[cursor];
            var row = c.Rows[c.Position];
            return string.Join(separator, c.Fields.Select(f =>
                row.Table.Columns.Contains(f) ? Convert.ToString(row[f], CultureInfo.InvariantCulture) : ""));
        }

        // New items go into the overlay created last.
        public int CreateOverlay(string name)
        {
            newItems = new DataTable(name);
            Overlays.Add(newItems);
            return Overlays.Count - 1;
        }

        public void CreateRectangle(double x1, double y1, double x2, double y2) =>
            CreateItem(FormattableString.Invariant($"Box {x1} {y1} {x2} {y2}"));

        public void CreateText(double x, double y, string text)
        {
            CreateItem(FormattableString.Invariant($"Text {x} {y}"));
            Set(item, "_text$", text);
        }

        private void CreateItem(string shape)
        {
            item = newItems.Rows.Add();
            Set(item, "_shape$", shape);
        }

        // A theme's entries are the rows of a table named with its formula.
        public void CreateRangeTheme(string formula, int entries) => CreateTheme(formula, entries);

        public void CreateLabelTheme(string formula) => CreateTheme(formula, 1);

        private void CreateTheme(string formula, int entries)
        {
            theme = new DataTable(formula);
            for (int i = 0; i < entries; i++) theme.Rows.Add();
        }

        public void StoreTheme(string name) => Themes[name] = theme;
    }
}
