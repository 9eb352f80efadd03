/*
 * Builds, for each elimination format, the list of named view sets a user can switch between when
 * displaying its elimination trees. As an IElimTypeVisitor, the format object decides which Visit
 * method runs. Each method returns a List<ElimTreeViewSet> typed as Object, so callers must cast
 * the result. Every method's first set shows all of the format's trees together, and later sets
 * narrow to parts such as the primary table, later tables, halves, quarters or fence-off rounds.
 * In the fixed-format methods, each tree's ElimTreeView is built once and that same instance is
 * added to every set that shows it.
 */
using System;
using ValneTix;
using ValneTix.Model;
using ValneTix.Model.Core;

namespace ValneTix.UI.Forms
{
	internal class ViewSetFactory:IElimTypeVisitor
	{
		#region Visitor Methods
		/// <summary>
		/// Produces the whole-tree set, one set per later table, and halves and quarters for larger
		/// trees. When a fence-off tree exists, it is appended whole to the full set and to each
		/// per-table set, but not to the halves or quarters.
		/// </summary>
		public Object VisitSingleElim(SingleElimination elim, params Object[] args)
		{
			System.Collections.Generic.List<ElimTreeViewSet> sets = new System.Collections.Generic.List<ElimTreeViewSet>();
			EliminationTree tree = elim.SingleElimTree;
			EliminationTree fencetree = elim.FenceOffTree;

			String desc = String.Format(Properties.Strings.DEView_All, tree.TreeSize);
			ElimTreeViewSet vs = new ElimTreeViewSet(desc);
			vs.AddView(tree, 0, 0, tree.NumTables, tree.TreeSize/2);
			if(fencetree != null)
			{
				vs.AddView(fencetree, 0, 0, fencetree.NumTables, fencetree.TreeSize/2);
			}
			sets.Add(vs);

			// Makes one set per table from index 1 and stops at the first table smaller than 4.
			// For example, with table sizes 64, 32, 16, 8, 4, 2, sets are made for 32, 16, 8 and
			// 4, and the loop breaks at 2. With IsDeTo1, tables below 16 get the final label
			// instead of the from-table label.
			for(int t=1; t<tree.NumTables; t++)
			{
				int tsize = tree.GetTableSize(t);
				if(tsize < 4) break;
				if(tree.IsDeTo1 && tsize < 16)
				{
					desc = String.Format(Properties.Strings.DEView_Final, tsize);
				}
				else
				{
					desc = String.Format(Properties.Strings.DEView_FromTable, tsize);
				}
				vs = new ElimTreeViewSet(desc);
				// Runs from table t to the last table, which is NumTables-t tables; for example,
				// t=2 in a 6-table tree covers tables 2 through 5.
				vs.AddView(tree, t, 0, tree.NumTables-t, tsize/2);
				if(fencetree != null)
				{
					vs.AddView(fencetree, 0, 0, fencetree.NumTables, fencetree.TreeSize/2);
				}
				sets.Add(vs);
			}
			if(tree.TreeSize >= 16)
			{
				//Top half of de to 1
				int count=0;
				int size=tree.TreeSize;
				// Counts the halvings from TreeSize down to 2; for TreeSize 64 that is
				// 64→32→16→8→4→2, so count is 5.
				while(size > 2)
				{
					count++;
					size /= 2;
				}
				// Caps count so a view never asks for more tables than the tree has.
				if(count > tree.NumTables) count=tree.NumTables;
				vs = new ElimTreeViewSet(Properties.Strings.DEView_UpperHalf);
				vs.AddView(tree, 0, 0, count, tree.TreeSize/4);
				ElimTreeViewSet vs2 = new ElimTreeViewSet(Properties.Strings.DEView_LowerHalf);
				// The lower half starts at offset TreeSize/4 with the same width; for TreeSize 64,
				// both halves are 16 wide and the lower one starts at 16.
				vs2.AddView(tree, 0, tree.TreeSize/4, count, tree.TreeSize/4);
				sets.Add(vs);
				sets.Add(vs2);
			}
			if(tree.TreeSize >= 32)
			{
				//Quarters of de to 1
				int count=0;
				int size=tree.TreeSize;
				// Stops at 4 instead of 2, giving one fewer table than the halves; for TreeSize
				// 64, count is 4.
				while(size > 4)
				{
					count++;
					size /= 2;
				}
				if(count > tree.NumTables) count=tree.NumTables;
				vs = new ElimTreeViewSet(Properties.Strings.DEView_FirstQuarter);
				vs.AddView(tree, 0, 0, count, tree.TreeSize/8);
				ElimTreeViewSet vs2 = new ElimTreeViewSet(Properties.Strings.DEView_SecondQuarter);
				vs2.AddView(tree, 0, tree.TreeSize/8, count, tree.TreeSize/8);
				ElimTreeViewSet vs3 = new ElimTreeViewSet(Properties.Strings.DEView_ThirdQuarter);
				// The four quarters start at k*TreeSize/8 for k from 0 to 3; for TreeSize 64, they
				// start at 0, 8, 16 and 24, each 8 wide.
				vs3.AddView(tree, 0, 2*tree.TreeSize/8, count, tree.TreeSize/8);
				ElimTreeViewSet vs4 = new ElimTreeViewSet(Properties.Strings.DEView_FourthQuarter);
				vs4.AddView(tree, 0, 3*tree.TreeSize/8, count, tree.TreeSize/8);
				sets.Add(vs);
				sets.Add(vs2);
				sets.Add(vs3);
				sets.Add(vs4);
			}

			return sets;
		}

		public Object VisitAPF8(AllPlacesFenced8 elim, params Object[] args)
		{
			System.Collections.Generic.List<ElimTreeViewSet> sets = new System.Collections.Generic.List<ElimTreeViewSet>();

			// These view objects are shared between the sets below, so any change made to one view
			// through one set shows in every set that holds it.
			ElimTreeView etvABC = new ElimTreeView(elim.TreeABC.TreeNum, 0, 0, elim.TreeABC.NumTables, elim.TreeABC.TreeSize/2 , false, 3.0f);
			ElimTreeView etvDE = new ElimTreeView(elim.TreeDE.TreeNum, 0, 0, elim.TreeDE.NumTables, elim.TreeDE.TreeSize/2 , true);
			ElimTreeView etvF = new ElimTreeView(elim.TreeF.TreeNum, 0, 0, elim.TreeF.NumTables, elim.TreeF.TreeSize/2 , false);
			// TreeG is optional. When it is absent, etvG stays null, is left out of the all-tables
			// set, and no 7th-place set is made.
			ElimTreeView etvG = null;
			if(elim.TreeG != null) 
				etvG = new ElimTreeView(elim.TreeG.TreeNum, 0, 0, elim.TreeG.NumTables, elim.TreeG.TreeSize/2 , false);
			ElimTreeViewSet vs = new ElimTreeViewSet(Properties.Strings.DEView_AllTables);
			// DE is added before ABC both here and in the primary-table set, so the two sets list
			// them in the same order.
			vs.AddView(etvDE);
			vs.AddView(etvABC);
			vs.AddView(etvF);
			if(etvG != null)
				vs.AddView(etvG);
			sets.Add(vs);

			vs = new ElimTreeViewSet(Properties.Strings.DEView_APF8_PrimaryTable);
			vs.AddView(etvDE);
			vs.AddView(etvABC);
			sets.Add(vs);

			// Fence-off table for 5th through 8th
			vs = new ElimTreeViewSet(Properties.Strings.DEView_APF8_FenceOff);
			vs.AddView(etvF);
			sets.Add(vs);

			// Fence-off round for 7th
			if(elim.TreeG != null)
			{
				vs = new ElimTreeViewSet(Properties.Strings.DEView_APF8_FenceOff7th);
				vs.AddView(etvG);
				sets.Add(vs);
			}

			return sets;
		}

		public Object VisitAPF16(AllPlacesFenced16 elim, params Object[] args)
		{
			System.Collections.Generic.List<ElimTreeViewSet> sets = new System.Collections.Generic.List<ElimTreeViewSet>();

			ElimTreeView etvABCD = new ElimTreeView(elim.TreeABCD.TreeNum, 0, 0, elim.TreeABCD.NumTables, elim.TreeABCD.TreeSize/2 , false, 4.0f);
			ElimTreeView etvEFG = new ElimTreeView(elim.TreeEFG.TreeNum, 0, 0, elim.TreeEFG.NumTables, elim.TreeEFG.TreeSize/2 , true);
			ElimTreeView etvH = new ElimTreeView(elim.TreeH.TreeNum, 0, 0, elim.TreeH.NumTables, elim.TreeH.TreeSize/2 , false);
			ElimTreeView etvIJ = new ElimTreeView(elim.TreeIJ.TreeNum, 0, 0, elim.TreeIJ.NumTables, elim.TreeIJ.TreeSize/2 , false, 2.0f);
			ElimTreeView etvK = new ElimTreeView(elim.TreeK.TreeNum, 0, 0, elim.TreeK.NumTables, elim.TreeK.TreeSize/2 , true);
			ElimTreeView etvL = null;
			if(elim.TreeL != null) 
				etvL = new ElimTreeView(elim.TreeL.TreeNum, 0, 0, elim.TreeL.NumTables, elim.TreeL.TreeSize/2 , false);
			ElimTreeView etvMN = null;
			// The last argument for the MN view depends on whether TreeO exists: 2.0f with TreeO,
			// otherwise 0.0f.
			if(elim.TreeMN != null) 
				etvMN = new ElimTreeView(elim.TreeMN.TreeNum, 0, 0, elim.TreeMN.NumTables, elim.TreeMN.TreeSize/2 , false, (elim.TreeO != null ? 2.0f : 0.0f) );
			ElimTreeView etvO = null;
			if(elim.TreeO != null) 
				etvO = new ElimTreeView(elim.TreeO.TreeNum, 0, 0, elim.TreeO.NumTables, elim.TreeO.TreeSize/2 , true);

			// Only the optional O, MN and L views are null-checked here; the five required views
			// are always added.
			ElimTreeViewSet vs = new ElimTreeViewSet(Properties.Strings.DEView_AllTables);
			vs.AddView(etvEFG);
			vs.AddView(etvABCD);
			vs.AddView(etvK);
			vs.AddView(etvIJ);
			vs.AddView(etvH);
			if(etvO != null)
				vs.AddView(etvO);
			if(etvMN != null)
				vs.AddView(etvMN);
			if(etvL != null)
				vs.AddView(etvL);
			sets.Add(vs);

			vs = new ElimTreeViewSet(Properties.Strings.DEView_APF16_PrimaryTable);
			vs.AddView(etvEFG);
			vs.AddView(etvABCD);
			sets.Add(vs);

			// Fence-off table for 3rd through 8th
			vs = new ElimTreeViewSet(Properties.Strings.DEView_APF16_3to8);
			vs.AddView(etvK);
			vs.AddView(etvIJ);
			vs.AddView(etvH);
			sets.Add(vs);

			// Picks at most one closing set from the optional trees. With TreeO present, the set
			// holds O, MN and L. Otherwise, with MN present, it holds MN and L. Otherwise, with
			// only L present, it holds L alone. When none of the three exist, no set is added.
			if(etvO != null)
			{
				// Final round for 11th - 16th
				vs = new ElimTreeViewSet(Properties.Strings.DEView_APF16_11to16);
				vs.AddView(etvO);
				vs.AddView(etvMN);
				vs.AddView(etvL);
				sets.Add(vs);
			}
			else if(etvMN != null)
			{
				// Final round for 11th - 14th
				vs = new ElimTreeViewSet(Properties.Strings.DEView_APF16_11to14);
				vs.AddView(etvMN);
				vs.AddView(etvL);
				sets.Add(vs);
			}
			else if(etvL != null)
			{
				// 11-12th place round
				vs = new ElimTreeViewSet(Properties.Strings.DEView_APF16_11to12);
				vs.AddView(etvL);
				sets.Add(vs);
			}
			return sets;
		}

		public Object VisitRep16(Repechage16 elim, params Object[] args)
		{
			System.Collections.Generic.List<ElimTreeViewSet> sets = new System.Collections.Generic.List<ElimTreeViewSet>();

			// Every Repechage16 tree is required here, so the result always has exactly four sets:
			// all tables, primary, table of 8 and final 8.
			ElimTreeView etvAB = new ElimTreeView(elim.TreeAB.TreeNum, 0, 0, elim.TreeAB.NumTables, elim.TreeAB.TreeSize/2 , false, 2.0f);
			ElimTreeView etvC = new ElimTreeView(elim.TreeC.TreeNum, 0, 0, elim.TreeC.NumTables, elim.TreeC.TreeSize/2 , true);
			ElimTreeView etvD = new ElimTreeView(elim.TreeD.TreeNum, 0, 0, elim.TreeD.NumTables, elim.TreeD.TreeSize/2 , false);
			ElimTreeView etvEFG = new ElimTreeView(elim.TreeEFG.TreeNum, 0, 0, elim.TreeEFG.NumTables, elim.TreeEFG.TreeSize/2 , false);
			ElimTreeViewSet vs = new ElimTreeViewSet(Properties.Strings.DEView_AllTables);
			vs.AddView(etvC);
			vs.AddView(etvAB);
			vs.AddView(etvD);
			vs.AddView(etvEFG);
			sets.Add(vs);

			vs = new ElimTreeViewSet(Properties.Strings.DEView_Rep16_PrimaryTable);
			vs.AddView(etvC);
			vs.AddView(etvAB);
			sets.Add(vs);

			// Final 8 table
			vs = new ElimTreeViewSet(Properties.Strings.DEView_Rep16_TableOf8);
			vs.AddView(etvD);
			sets.Add(vs);

			// Fence-off for final 8
			vs = new ElimTreeViewSet(Properties.Strings.DEView_Rep16_Final8);
			vs.AddView(etvEFG);
			sets.Add(vs);

			return sets;
		}

		public Object VisitRep32(Repechage32 elim, params Object[] args)
		{
			System.Collections.Generic.List<ElimTreeViewSet> sets = new System.Collections.Generic.List<ElimTreeViewSet>();

			// Every Repechage32 tree is required here, so the result always has exactly five sets:
			// all tables, primary, second 16, third 8 and final 8.
			ElimTreeView etvABC = new ElimTreeView(elim.TreeABC.TreeNum, 0, 0, elim.TreeABC.NumTables, elim.TreeABC.TreeSize/2 , false, 2.0f);
			ElimTreeView etvD = new ElimTreeView(elim.TreeD.TreeNum, 0, 0, elim.TreeD.NumTables, elim.TreeD.TreeSize/2 , true);
			ElimTreeView etvEF = new ElimTreeView(elim.TreeEF.TreeNum, 0, 0, elim.TreeEF.NumTables, elim.TreeEF.TreeSize/2 , false);
			ElimTreeView etvG = new ElimTreeView(elim.TreeG.TreeNum, 0, 0, elim.TreeG.NumTables, elim.TreeG.TreeSize/2 , false);
			ElimTreeView etvHIJ = new ElimTreeView(elim.TreeHIJ.TreeNum, 0, 0, elim.TreeHIJ.NumTables, elim.TreeHIJ.TreeSize/2 , false);
			ElimTreeViewSet vs = new ElimTreeViewSet(Properties.Strings.DEView_AllTables);
			vs.AddView(etvD);
			vs.AddView(etvABC);
			vs.AddView(etvEF);
			vs.AddView(etvG);
			vs.AddView(etvHIJ);
			sets.Add(vs);

			vs = new ElimTreeViewSet(Properties.Strings.DEView_Rep32_PrimaryTable);
			vs.AddView(etvD);
			vs.AddView(etvABC);
			sets.Add(vs);

			// Final 16 table
			vs = new ElimTreeViewSet(Properties.Strings.DEView_Rep32_Second16);
			vs.AddView(etvEF);
			sets.Add(vs);

			// Final 8 table
			vs = new ElimTreeViewSet(Properties.Strings.DEView_Rep32_Third8);
			vs.AddView(etvG);
			sets.Add(vs);

			// Fence-off for final 8
			vs = new ElimTreeViewSet(Properties.Strings.DEView_Rep32_Final8);
			vs.AddView(etvHIJ);
			sets.Add(vs);

			return sets;
		}
		#endregion
	}
}
