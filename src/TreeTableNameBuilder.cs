/*
 * Names the tables of elimination trees for display, in long and short forms. Each public method
 * reduces its input (a view model, a model tree or a single table) to an elimination type, tree
 * number, table number and size, then switches on the type. Single elimination names a table by
 * its size. Repechage and APF formats read fixed names from jagged arrays indexed first by tree
 * number, then by table number within that tree. Types outside the switch yield an empty string.
 */
using ValneTix.Model.Core;
using ValneTix.Presenters;
using ValneTix.UI.Properties;

namespace ValneTix.UI
{
    internal static class TreeTableNameBuilder
    {
        /// <summary>
        /// The view-model, model-tree and table overloads share the same switch and differ only in
        /// where they read the type, tree number and table size.
        /// </summary>
        public static string BuildLongName(ElimTreeViewModel treeData, int tableNum, bool bSemiAndFinal)
        {
            switch(treeData.ElimType)
            {
                case EliminationType.SingleElim:
                    return GetSingleElimTableLongName(treeData.TreeNum, treeData.GetTableSize(tableNum), bSemiAndFinal);

                case EliminationType.Rep32:
                    // Tree and table numbers must lie within the array bounds for that type, or
                    // the lookup throws; for Rep32, tree 4 table 2 gives the finals name.
                    return kRep32LongNames[treeData.TreeNum][tableNum];

                case EliminationType.Rep16:
                    return kRep16LongNames[treeData.TreeNum][tableNum];

                case EliminationType.APF16:
                    return kAPF16LongNames[treeData.TreeNum][tableNum];

                case EliminationType.APF8:
                    return kAPF8LongNames[treeData.TreeNum][tableNum];
            }

            return "";
        }

        public static string BuildLongName(EliminationTree treeData, int tableNum, bool bSemiAndFinal)
        {
            switch (treeData.ParentRound.ElimType)
            {
                case EliminationType.SingleElim:
                    return GetSingleElimTableLongName(treeData.TreeNum, treeData.GetTableSize(tableNum), bSemiAndFinal);

                case EliminationType.Rep32:
                    return kRep32LongNames[treeData.TreeNum][tableNum];

                case EliminationType.Rep16:
                    return kRep16LongNames[treeData.TreeNum][tableNum];

                case EliminationType.APF16:
                    return kAPF16LongNames[treeData.TreeNum][tableNum];

                case EliminationType.APF8:
                    return kAPF8LongNames[treeData.TreeNum][tableNum];
            }

            return "";
        }

        /// <summary>
        /// The table supplies its own number and size, so no separate table index is passed.
        /// </summary>
        public static string BuildLongName(TreeTable table, bool bSemiAndFinal)
        {
            int treeNum = table.ParentTree.TreeNum;
            int tableNum = table.TableNum;

            switch (table.ParentTree.ParentRound.ElimType)
            {
                case EliminationType.SingleElim:
                    return GetSingleElimTableLongName(treeNum, table.TableSize, bSemiAndFinal);

                case EliminationType.Rep32:
                    return kRep32LongNames[treeNum][tableNum];

                case EliminationType.Rep16:
                    return kRep16LongNames[treeNum][tableNum];

                case EliminationType.APF16:
                    return kAPF16LongNames[treeNum][tableNum];

                case EliminationType.APF8:
                    return kAPF8LongNames[treeNum][tableNum];
            }

            return "";
        }

        /// <summary>
        /// Finals notation comes from the tree here, whereas the EliminationTree overload takes it
        /// from the caller.
        /// </summary>
        public static string BuildShortName(TreeTableViewModel tt, bool bCallFinalGold)
        {
            ElimTreeViewModel tree = tt.Tree;
            EliminationType etype = tree.ElimType;
            return BuildShortName(etype, tree.TreeNum, tt.TableNum, tt.TableSize, tree.UseFinalsNotation, bCallFinalGold);
        }

        public static string BuildShortName(ElimTreeViewModel treeData, int tableNum, bool bCallFinalGold)
        {
            EliminationType etype = treeData.ElimType;
            return BuildShortName(etype, treeData.TreeNum, tableNum, treeData.GetTableSize(tableNum), treeData.UseFinalsNotation, bCallFinalGold);
        }

        public static string BuildShortName(EliminationTree treeData, int tableNum, bool bUseFinalsNotation, bool bCallFinalGold)
        {
            EliminationType etype = treeData.ParentRound.ElimType;
            return BuildShortName(etype, treeData.TreeNum, tableNum, treeData.GetTableSize(tableNum), bUseFinalsNotation, bCallFinalGold);
        }

        /// <summary>
        /// All short-name overloads end here. For single elimination the table number is ignored
        /// and only the size matters.
        /// </summary>
        public static string BuildShortName(EliminationType etype, int treeNum, int tableNum, int tableSize, bool bUseFinalsNotation, bool bCallFinalGold)
        {
            switch (etype)
            {
                case EliminationType.SingleElim:
                    return GetSingleElimTableShortName(treeNum, tableSize, bUseFinalsNotation, bCallFinalGold);

                case EliminationType.Rep32:
                    return kRep32ShortNames[treeNum][tableNum];

                case EliminationType.Rep16:
                    return kRep16ShortNames[treeNum][tableNum];

                case EliminationType.APF16:
                    return kAPF16ShortNames[treeNum][tableNum];

                case EliminationType.APF8:
                    return kAPF8ShortNames[treeNum][tableNum];
            }

            return "";
        }

        /// <summary>
        /// Tree 1 of a single-elimination round is named as the fence-off, whatever its size. On
        /// other trees, finals notation turns sizes 2 and 4 into finals and semi-finals; any other
        /// size, such as 64, uses the table-of format.
        /// </summary>
        private static string GetSingleElimTableLongName(int treeNum, int tableSize, bool bUseFinalsNotation)
        {
            if (treeNum == 1)
                return Strings.TreeTableNameBuilder_FenceOff;

            if (bUseFinalsNotation)
            {
                if (tableSize == 2)
                    return Strings.TreeTableNameBuilder_Finals;
                else if (tableSize == 4)
                    return Strings.TreeTableNameBuilder_SemiFinals;
            }

            return string.Format(Strings.TreeTableNameBuilder_TableOf, tableSize);
        }

        /// <summary>
        /// Tree 1 is shown as "3rd". With finals notation, size 2 is the final (or gold when
        /// bCallFinalGold is set) and size 4 the semi; any other size is the bare number, such as
        /// "32".
        /// </summary>
        private static string GetSingleElimTableShortName(int treeNum, int tableSize, bool bUseFinalsNotation, bool bCallFinalGold)
        {
            if (treeNum == 1)
                return "3rd";

            if (bUseFinalsNotation)
            {
                if (tableSize == 2)
                    return !bCallFinalGold ? Strings.TreeTableNameBuilder_Final : Strings.TreeTableNameBuilder_Gold;
                else if (tableSize == 4)
                    return Strings.TreeTableNameBuilder_Semi;
            }

            return tableSize.ToString();
        }

        /// <summary>
        /// Each row is a tree and each entry a table within it, in table-number order. The resource
        /// strings in these arrays are read once, when the class is initialized, whereas the
        /// single-elimination names are read on every call.
        /// </summary>
        private static string[][] kRep32LongNames = new string[][]{
            new string[]{"Table A (32)", "Table B (16)", "Table C (8)"},
            new string[]{"Table D (16)"},
            new string[]{"Table E (16)", "Table F (8)"},
            new string[]{"Table G (8)"},
            new string[]{"Table H (8)", Strings.TreeTableNameBuilder_SemiFinals, Strings.TreeTableNameBuilder_Finals}
        };

        private static string[][] kRep32ShortNames = new string[][]{
            new string[]{"A", "B", "C"},
            new string[]{"D"},
            new string[]{"E", "F"},
            new string[]{"G"},
            new string[]{"H", Strings.TreeTableNameBuilder_Semi, Strings.TreeTableNameBuilder_Final}
        };

        private static string[][] kRep16LongNames = new string[][]{
            new string[]{"Table A (16)", "Table B (8)"},
            new string[]{"Table C (8)"},
            new string[]{"Table D (8)"},
            new string[]{"Table E (8)", Strings.TreeTableNameBuilder_SemiFinals, Strings.TreeTableNameBuilder_Finals}
        };

        private static string[][] kRep16ShortNames = new string[][]{
            new string[]{"A", "B"},
            new string[]{"C"},
            new string[]{"D"},
            new string[]{"E", Strings.TreeTableNameBuilder_Semi, Strings.TreeTableNameBuilder_Final}
        };

        /// <summary>
        /// Row 0 holds the main bracket ending in the finals. The later rows hold the tables that
        /// decide the placings named in parentheses, from 3-4 through 15-16.
        /// </summary>
        private static string[][] kAPF16LongNames = new string[][]{
            new string[]{"Table A", "Table B", "Table C", "Table D (Finals)"},
            new string[]{"Table E", "Table F", "Table G (Pl. 9-10)"},
            new string[]{"Table H (Pl. 3-4)"},
            new string[]{"Table I", "Table J (Pl. 5-6)"},
            new string[]{"Table K (Pl. 7-8)"},
            new string[]{"Table L (Pl. 11-12)"},
            new string[]{"Table M", "Table N (Pl. 13-14)"},
            new string[]{"Table O (Pl. 15-16)"}
        };

        /// <summary>
        /// The short arrays mirror the long ones entry for entry, so both must change together to
        /// keep the same indexes.
        /// </summary>
        private static string[][] kAPF16ShortNames = new string[][]{
            new string[]{"A", "B", "C", Strings.TreeTableNameBuilder_Finals},
            new string[]{"E", "F", "G"},
            new string[]{"H"},
            new string[]{"I", "J"},
            new string[]{"K"},
            new string[]{"L"},
            new string[]{"M", "N"},
            new string[]{"O"}
        };

        private static string[][] kAPF8LongNames = new string[][]{
            new string[]{"Table A (8)", "Table B", "Table C (Finals)"},
            new string[]{"Table D", "Table E (Places 5-6)"},
            new string[]{"Table F (Places 3-4)"},
            new string[]{"Table G (Places 7-8)"}
        };

        private static string[][] kAPF8ShortNames = new string[][]{
            new string[]{"A", "B", Strings.TreeTableNameBuilder_Finals},
            new string[]{"D", "E"},
            new string[]{"F"},
            new string[]{"G"}
        };
    }
}
