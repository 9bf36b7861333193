/*
 * Shows the product's containers in an editable grid, with the new-row line on top and a check box
 * under it. SetData fills the grid with deep copies of the containers not marked deleted. Edits,
 * added rows and deletions therefore touch only the copies, which CurrentContainers returns. Every
 * edit, deletion or change of the check box calls OnTabChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Brarovo.Data;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.NomenclatureManagement.Properties;
using Container = Brarovo.Data.Container;

namespace Brarovo.UI.NomenclatureManagement
{
  /// <summary>
  /// The product editor's page of the product's containers: their names and counts, editable, and
  /// whether the product is sold from the balance.
  /// </summary>
  public class ProductEditorMeasureUnits : ProductEditorTab
  {
    private readonly BrarovoGrid gridContainers = new BrarovoGrid();
    private readonly BrarovoGridView gridViewContainers = new BrarovoGridView();
    /// <summary>
    /// Replaced rather than cleared by SetData, and the grid is rebound to the new list each time.
    /// </summary>
    private BindingList<Container> containers = new BindingList<Container>();

    internal readonly CheckEdit checkEditBalanceForSell = new CheckEdit();

    public ProductEditorMeasureUnits()
    {
      gridContainers.MainView = gridViewContainers;
      gridContainers.MenuItemsFactory = new DefaultMenuItemsFactory();
      gridContainers.ShowContextMenu = true;
      gridContainers.ShowDeleteMenuItem = true;
      gridContainers.Dock = DockStyle.Fill;
      gridViewContainers.OptionsView.NewItemRowPosition = NewItemRowPosition.Top;
      gridViewContainers.Columns.AddRange(new[]
      {
        new GridColumn { Caption = Resources.ContainerNameCaption, FieldName = "Name", ColumnEdit = new RepositoryItemTextEdit(), Width = 240 },
        new GridColumn { Caption = Resources.ContainerCountCaption, FieldName = "Count", ColumnEdit = new RepositoryItemTextEdit(), Width = 100 }
      });
      // A new row gets a fresh Guid as its Id before the user fills it, so each added container
      // has an Id of its own.
      gridViewContainers.InitNewRow += (sender, args) => ((Container)gridViewContainers.GetRow(args.RowHandle)).Id = Guid.NewGuid();
      gridViewContainers.RowUpdated += (sender, args) => OnTabChanged();
      // Any context action of the grid deletes the focused container.
      gridContainers.ContextAction += (sender, args) => DeleteContainer();

      checkEditBalanceForSell.Text = Resources.BalanceForSellCaption;
      checkEditBalanceForSell.Dock = DockStyle.Bottom;
      checkEditBalanceForSell.CheckedChanged += (sender, args) => OnTabChanged();

      Controls.Add(gridContainers);
      // Added after the grid so that it is docked first: WinForms docks from the last control
      // added, so the box takes the bottom and the grid fills the rest.
      Controls.Add(checkEditBalanceForSell);
    }

    /// <summary>
    /// Copies of the product's containers that are not deleted, as the user has changed them.
    /// </summary>
    public ICollection<Container> CurrentContainers
    {
      get { return containers; }
    }

    public void SetData(ProductDataModel model)
    {
      // c.Id is handed to DeepClone for each copy, and deleted containers never reach the grid.
      containers = new BindingList<Container>(model.Containers.Where(c => !c.Deleted).Select(c => (Container)c.DeepClone(c.Id)).ToList());
      gridContainers.DataSource = containers;
      // Loading data is not a user change, so the flag is reset after the grid is bound.
      IsChanged = false;
    }

    private void DeleteContainer()
    {
      var container = gridViewContainers.GetFocusedRow<Container>();
      // When no row has focus, as on an empty grid, nothing is removed and no change is reported.
      if (container != null)
      {
        containers.Remove(container);
        OnTabChanged();
      }
    }
  }
}
