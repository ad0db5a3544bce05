/*
 * Lets the user pick machines from the database into a route and put them in order. Two list boxes
 * hold machine descriptions: the left shows filtered database machines that are not in the route,
 * and the right shows the route. Add, Remove, Up and Down only move strings within and between the
 * lists. Only the OK handler writes back, so cancelling leaves the route as it was.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using VibrationMeter;

namespace VMM
{
    public partial class RouteBuilderView : Form
    {
        /// <summary>
        /// Every machine comes from here: the left list is filled from its filtered machines, and
        /// OK looks up each route description in it.
        /// </summary>
        private VMDatabase _database;
        /// <summary>
        /// The route being edited. It is read once to fill the right list and rewritten only when
        /// OK is clicked.
        /// </summary>
        private VMDatabase _route;
        /// <summary>
        /// These filter lists are passed to GetFilteredMachines and to the filter dialog, and they
        /// are replaced when that dialog returns OK.
        /// </summary>
        private List<VMMachineCategory> _filterMachineCategories;
        private List<SeverityLevel> _filterSeverityLevels;
        private VMSortMachines _sortBy;

        public RouteBuilderView(VMDatabase database, VMDatabase route)
        {
            InitializeComponent();

            _database = database;
            _route = route;
            // Both filters start with every ID listed in the category and severity settings.
            _filterMachineCategories = new List<VMMachineCategory>();
            foreach (MachineCategorySetting s in MachineCategorySetting.Settings)
            {
                _filterMachineCategories.Add(s.ID);
            }

            _filterSeverityLevels = new List<SeverityLevel>();
            foreach (SeverityLevelSetting s in SeverityLevelSetting.Settings)
            {
                _filterSeverityLevels.Add(s.ID);
            }

            _sortBy = VMSortMachines.Route;

            // The route list must be filled first, because PopulateDatabaseListBox leaves out
            // descriptions already in it. The selection handler is attached only after both lists
            // are filled.
            InitializeRouteListBox();
            PopulateDatabaseListBox();
            listBoxRoute.SelectedIndexChanged += new EventHandler(listBoxRoute_SelectedIndexChanged);
        }

        private void listBoxRoute_SelectedIndexChanged(object sender, EventArgs e)
        {
            int currentIndex = listBoxRoute.SelectedIndex;
            int lastIndex = listBoxRoute.Items.Count -  1;

            // Up and Down stay disabled unless exactly one item is selected. For example, with
            // five items, index 0 enables only Down, index 4 enables only Up, and indices 1 to 3
            // enable both.
            if (currentIndex == -1 | listBoxRoute.SelectedIndices.Count > 1)
            {
                buttonUp.Enabled = false;
                buttonDown.Enabled = false;
            }
            else if (currentIndex == 0)
            {
                buttonUp.Enabled = false;
                buttonDown.Enabled = true;
            }
            else if (currentIndex == lastIndex)
            {
                buttonUp.Enabled = true;
                buttonDown.Enabled = false;
            }
            else
            {
                buttonUp.Enabled = true;
                buttonDown.Enabled = true;
            }
        }

        private void InitializeRouteListBox()
        {
            listBoxRoute.Items.Clear();
            foreach (VMMachine m in _route.Machines)
            {
                listBoxRoute.Items.Add(m.Description);
            }
        }

        private void PopulateDatabaseListBox()
        {
            listBoxDatabase.Items.Clear();
            // The database does the filtering and sorting. This loop then drops machines whose
            // description is already in the route, so no machine appears on both sides.
            List<VMMachine> filteredMachines = _database.GetFilteredMachines(_filterMachineCategories, _filterSeverityLevels, _sortBy);

            foreach (VMMachine m in filteredMachines)
            {
                if (!listBoxRoute.Items.Contains(m.Description))
                {
                    listBoxDatabase.Items.Add(m.Description);
                }
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Selected items are copied first because removing them while enumerating
            // SelectedItems would change that collection. Moved items go to the end of the other
            // list.
            List<string> itemsToAdd = new List<string>();
            foreach (string s in listBoxDatabase.SelectedItems)
            {
                itemsToAdd.Add(s);
            }

            foreach (string s in itemsToAdd)
            {
                listBoxDatabase.Items.Remove(s);
                listBoxRoute.Items.Add(s);
            }
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            List<string> itemsToRemove = new List<string>();
            foreach (string s in listBoxRoute.SelectedItems)
            {
                itemsToRemove.Add(s);
            }

            foreach (string s in itemsToRemove)
            {
                listBoxRoute.Items.Remove(s);
                listBoxDatabase.Items.Add(s);
            }
        }

        private void buttonSelectAllDatabase_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listBoxDatabase.Items.Count; i++)
            {
                listBoxDatabase.SetSelected(i, true);
            }
        }

        private void buttonUnselectAllDatrabase_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listBoxDatabase.Items.Count; i++)
            {
                listBoxDatabase.SetSelected(i, false);
            }
        }

        private void buttonUp_Click(object sender, EventArgs e)
        {
            // Up is only enabled when exactly one item is selected and it is not first. An item at
            // index 3 is removed and reinserted at 2, and setting SelectedIndex runs the
            // button-state handler again.
            string selectedItem = (string)listBoxRoute.SelectedItem;
            int currentIndex = listBoxRoute.Items.IndexOf(selectedItem);
            int newIndex = currentIndex - 1;
            listBoxRoute.Items.RemoveAt(currentIndex);
            listBoxRoute.Items.Insert(newIndex, selectedItem);
            listBoxRoute.SelectedIndex = newIndex;
        }

        private void buttonDown_Click(object sender, EventArgs e)
        {
            // This mirrors Up: the item at index 2 is removed, reinserted at 3 and reselected.
            string selectedItem = (string)listBoxRoute.SelectedItem;
            int currentIndex = listBoxRoute.Items.IndexOf(selectedItem);
            int newIndex = currentIndex + 1;
            listBoxRoute.Items.RemoveAt(currentIndex);
            listBoxRoute.Items.Insert(newIndex, selectedItem);
            listBoxRoute.SelectedIndex = newIndex;
        }

        private void buttonSelectAllRoute_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listBoxRoute.Items.Count; i++)
            {
                listBoxRoute.SetSelected(i, true);
            }
        }

        private void buttonRouteUnselectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listBoxRoute.Items.Count; i++)
            {
                listBoxRoute.SetSelected(i, false);
            }
        }

        private void buttonFilterDatabase_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current filters. On Cancel they are kept and the left
            // list is not rebuilt.
            FilterView filterView = new FilterView(_filterMachineCategories, _filterSeverityLevels);
            DialogResult result = filterView.ShowDialog(this);

            if (result == DialogResult.OK)
            {
                _filterMachineCategories = filterView.GetSelectedMachineCategoriesList();
                _filterSeverityLevels = filterView.GetSelectedSeverityLevelsList();

                PopulateDatabaseListBox();
            }

            filterView.Dispose();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // This runs before the form closes with OK. It clears the route and refills it in
            // right-list order, using the database machine that each description names.
            _route.Machines.Clear();
            foreach (string s in listBoxRoute.Items)
            {
                _route.Machines.Add(_database.Machines[s]);
            }
        }
    }
}
