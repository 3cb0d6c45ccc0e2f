/*
 * Defines grid column types for grade and course rows, each overriding how a cell is displayed and
 * which editor it gets. The display overrides read the row view model from the cell's DataContext,
 * may put a locked style on the cell, and return either the base element or that element wrapped
 * in a horizontal StackPanel. The edit overrides build a RadComboBox filled from a catalog or
 * user-data service reached through EncDataAccess.Instance, and bind its SelectedValue two-way to
 * an ID property, so picking an entry writes that ID straight back. The indicator column instead
 * draws radio buttons for both view and edit, indexing a list loaded once per column instance.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls;
using Cyrono.Enc.Client.v2.Helpers;
using System.Windows.Input;
using Cyrono.Enc.Client.v2.ViewModels.Entities;
using Cyrono.Enc.Business;

namespace Cyrono.Enc.Client.v2.Controls
{
  /// <summary>
  /// Column for the overall exam grade of a KursZentraleAbschlussarbeitViewModel row; its editor
  /// writes the chosen grade ID to GesamtSchulnotenID.
  /// </summary>
  public class GridViewNotenPruefungsfachGesamtColumn : GridViewDataColumn
  {
    /// <summary>
    /// Style put on a cell whenever its column is read-only.
    /// </summary>
    public System.Windows.Style GesperrteNoteStyle
    {
      get;
      set;
    }

    public ICommand MultiKursnotenEditCommand
    {
      get;
      set;
    }

    /// <summary>
    /// Takes the row view model from the cell's DataContext rather than from dataItem; rows of
    /// other types get the plain base element, view-model rows get that element inside a horizontal
    /// StackPanel.
    /// </summary>
    public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
    {
      KursZentraleAbschlussarbeitViewModel kursZentraleAbschlussarbeitViewmodel = cell.DataContext as KursZentraleAbschlussarbeitViewModel;
      // The locked style depends on the column, not the row: every cell of a read-only column gets
      // it, whatever its row type, because this check runs before the type test.
      if (cell.Column.IsReadOnly)
      {
        cell.Style = this.GesperrteNoteStyle;
      }

      if (kursZentraleAbschlussarbeitViewmodel == null)
        return base.CreateCellElement(cell, dataItem);
      else return new StackPanel()
      {
        Orientation = Orientation.Horizontal,
        Children = { base.CreateCellElement(cell, dataItem) }
      };
    }

    /// <summary>
    /// Rows that are not KursZentraleAbschlussarbeitViewModel get null here and so get no combo box
    /// editor.
    /// </summary>
    public override FrameworkElement CreateCellEditElement(GridViewCell cell, object dataItem)
    {
      KursZentraleAbschlussarbeitViewModel kursZentraleAbschlussarbeitViewModel
        = cell.DataContext as KursZentraleAbschlussarbeitViewModel;
      if (kursZentraleAbschlussarbeitViewModel == null)
        return null;

      RadComboBox comboGesamtschulnoten
          = new RadComboBox
          {
            IsReadOnly = false
          };

      // The list is loaded anew each time editing starts. The Muendliche and Schriftlich columns
      // pass the same type Note; FremdspracheSchriftlich passes Punkte, so its list can differ.
      List<Service.BusinessEntities.Common.SchulnotenType> notenList
        = EncDataAccess.Instance.KatalogService.SchulNotenService.GetNotenFuerPruefungsfeacher((int)SchulnotenTypEnum.Note).ToList();

      comboGesamtschulnoten.ItemsSource = notenList;
      // Items are SchulnotenType entries: the list shows each entry's Note, while SelectedValue
      // carries its SchulnotenID.
      comboGesamtschulnoten.SelectedValuePath = "SchulnotenID";
      comboGesamtschulnoten.DisplayMemberPath = "Note";
      // Opening the drop-down right away shows the grade list as soon as the cell enters edit
      // mode.
      comboGesamtschulnoten.IsDropDownOpen =  true;

      Binding bindingNote = new Binding("GesamtSchulnotenID");

      // The source is set explicitly to the row view model, so the binding does not rely on the
      // combo box inheriting a DataContext; TwoWay writes a new selection's SchulnotenID into
      // GesamtSchulnotenID, and an ID matching no list entry leaves the box with nothing selected.
      bindingNote.Source = kursZentraleAbschlussarbeitViewModel;
      bindingNote.Mode = BindingMode.TwoWay;

      comboGesamtschulnoten.SetBinding(RadComboBox.SelectedValueProperty, bindingNote);

      return comboGesamtschulnoten;
  
    }
  }

  /// <summary>
  /// Column for the presentation subject of a row; it lists subjects per student instead of a grade
  /// catalog.
  /// </summary>
  public class GridViewNotenPruefungsfachPraesentationFachColumn : GridViewDataColumn
  {
    public System.Windows.Style GesperrteNoteStyle
    {
      get;
      set;
    }

    public ICommand MultiKursnotenEditCommand
    {
      get;
      set;
    }

    /// <summary>
    /// Same wrapping rule as the overall-grade column, but this override never sets a cell style,
    /// so GesperrteNoteStyle is not applied by it.
    /// </summary>
    public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
    {
      if (!(cell.DataContext is KursZentraleAbschlussarbeitViewModel))
      {
        return base.CreateCellElement(cell, dataItem);
      }

      return new StackPanel()
      {
        Orientation = Orientation.Horizontal,
        Children = { base.CreateCellElement(cell, dataItem) }
      };
    }

    public override FrameworkElement CreateCellEditElement(GridViewCell cell, object dataItem)
    {
      KursZentraleAbschlussarbeitViewModel kursZentraleAbschlussarbeitViewModel = cell.DataContext as KursZentraleAbschlussarbeitViewModel;

      if (kursZentraleAbschlussarbeitViewModel == null)
        return null;

      // Items come from the current user's data service for the row's student, so SchuelerItemType
      // must be set on the view model; each item shows Fachbezeichnung and yields FachID.
      RadComboBox comboFach
          = new RadComboBox
          {
            IsReadOnly = false,
            ItemsSource = EncDataAccess.Instance.CurrentUserDataService.SchuelerPraesentationFachService.GetItemsBySchuelerId(kursZentraleAbschlussarbeitViewModel.SchuelerItemType.SchuelerID),
            SelectedValuePath = "FachID",
            DisplayMemberPath = "Fachbezeichnung",
            IsDropDownOpen = true
          };

      // Nested path: the chosen FachID is written into the view model's AktuellesPruefungsFach,
      // and while that object is null the path cannot resolve, so nothing is read or written.
      Binding bindingFach = new Binding("AktuellesPruefungsFach.FachID");

      bindingFach.Source = kursZentraleAbschlussarbeitViewModel;
      bindingFach.Mode = BindingMode.TwoWay;

      comboFach.SetBinding(RadComboBox.SelectedValueProperty, bindingFach);

      return comboFach;

    }
  }

  /// <summary>
  /// Column for the oral exam grade; its editor uses the same Note catalog call as the overall and
  /// written columns.
  /// </summary>
  public class GridViewNotenPruefungsfachMuendlicheColumn : GridViewDataColumn
  {
    public System.Windows.Style GesperrteNoteStyle
    {
      get;
      set;
    }

    public ICommand MultiKursnotenEditCommand
    {
      get;
      set;
    }

    public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
    {
      if (!(cell.DataContext is KursZentraleAbschlussarbeitViewModel))
      {
        return base.CreateCellElement(cell, dataItem);
      }

      return new StackPanel()
      {
        Orientation = Orientation.Horizontal,
        Children = { base.CreateCellElement(cell, dataItem) }
      };
    }

    public override FrameworkElement CreateCellEditElement(GridViewCell cell, object dataItem)
    {
      KursZentraleAbschlussarbeitViewModel kursZentraleAbschlussarbeitViewModel = cell.DataContext as KursZentraleAbschlussarbeitViewModel;

      if (kursZentraleAbschlussarbeitViewModel == null)
        return null;

      RadComboBox comboMuendlicheSchulnoten
          = new RadComboBox
          {
            IsReadOnly = false
          };

      List<Service.BusinessEntities.Common.SchulnotenType> notenList
        = EncDataAccess.Instance.KatalogService.SchulNotenService.GetNotenFuerPruefungsfeacher((int)SchulnotenTypEnum.Note).ToList();

      comboMuendlicheSchulnoten.ItemsSource = notenList;
      comboMuendlicheSchulnoten.SelectedValuePath = "SchulnotenID";
      comboMuendlicheSchulnoten.DisplayMemberPath = "Note";
      comboMuendlicheSchulnoten.IsDropDownOpen = true;

      // The chosen SchulnotenID goes to MuendlicheSchulnotenID on AktuellesPruefungsFach, not to a
      // property of the row view model itself.
      Binding bindingNote = new Binding("AktuellesPruefungsFach.MuendlicheSchulnotenID");

      bindingNote.Source = kursZentraleAbschlussarbeitViewModel;
      bindingNote.Mode = BindingMode.TwoWay;

      comboMuendlicheSchulnoten.SetBinding(RadComboBox.SelectedValueProperty, bindingNote);

      return comboMuendlicheSchulnoten;

    }
  }
  
  /// <summary>
  /// Column for the written foreign-language result; it differs from the other exam columns in its
  /// display style, its read-only combo box and its Punkte list.
  /// </summary>
  public class GridViewNotenPruefungsfachFremdspracheSchriftlichColumn : GridViewDataColumn
  {
    public System.Windows.Style GesperrteNoteStyle
    {
      get;
      set;
    }

    public ICommand MultiKursnotenEditCommand
    {
      get;
      set;
    }

    public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
    {
      KursZentraleAbschlussarbeitViewModel kursZentraleAbschlussarbeitViewmodel = cell.DataContext as KursZentraleAbschlussarbeitViewModel;
      // Unlike the overall and written columns, the locked style is set on every cell here,
      // without checking whether the column is read-only.
      cell.Style = this.GesperrteNoteStyle;
      if (kursZentraleAbschlussarbeitViewmodel == null)
        return base.CreateCellElement(cell, dataItem);
      else return new StackPanel()
      {
        Orientation = Orientation.Horizontal,
        Children = { base.CreateCellElement(cell, dataItem) }
      };
    }

    public override FrameworkElement CreateCellEditElement(GridViewCell cell, object dataItem)
    {
      KursZentraleAbschlussarbeitViewModel kursZentraleAbschlussarbeitViewModel = cell.DataContext as KursZentraleAbschlussarbeitViewModel;

      if (kursZentraleAbschlussarbeitViewModel == null)
        return null;

      // This editor is created with IsReadOnly true, while the overall, presentation and oral
      // editors use false.
      RadComboBox comboFremdspracheSchriftlicheSchulnoten
          = new RadComboBox
          {
            IsReadOnly = true
          };

      // This column passes Punkte where the other exam columns pass Note.
      List<Service.BusinessEntities.Common.SchulnotenType> notenList
        = EncDataAccess.Instance.KatalogService.SchulNotenService.GetNotenFuerPruefungsfeacher((int)SchulnotenTypEnum.Punkte).ToList();

      comboFremdspracheSchriftlicheSchulnoten.ItemsSource = notenList;
      comboFremdspracheSchriftlicheSchulnoten.SelectedValuePath = "SchulnotenID";
      comboFremdspracheSchriftlicheSchulnoten.DisplayMemberPath = "Note";
      comboFremdspracheSchriftlicheSchulnoten.IsDropDownOpen = true;

      // Written to FremdspracheSchriftlicheSchulnotenID on AktuellesPruefungsFach; since the list
      // holds Punkte entries, the stored ID is that of a Punkte catalog entry.
      Binding bindingNote = new Binding("AktuellesPruefungsFach.FremdspracheSchriftlicheSchulnotenID");

      bindingNote.Source = kursZentraleAbschlussarbeitViewModel;
      bindingNote.Mode = BindingMode.TwoWay;

      comboFremdspracheSchriftlicheSchulnoten.SetBinding(RadComboBox.SelectedValueProperty, bindingNote);

      return comboFremdspracheSchriftlicheSchulnoten;

    }
  }
  
  /// <summary>
  /// Column for the written exam grade; display matches the overall-grade column, and the editor
  /// uses the Note list with IsReadOnly true.
  /// </summary>
  public class GridViewNotenPruefungsfachSchriftlichColumn : GridViewDataColumn
  {
    public System.Windows.Style GesperrteNoteStyle
    {
      get;
      set;
    }

    public ICommand MultiKursnotenEditCommand
    {
      get;
      set;
    }

    public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
    {
      KursZentraleAbschlussarbeitViewModel kursZentraleAbschlussarbeitViewmodel = cell.DataContext as KursZentraleAbschlussarbeitViewModel;

      if (cell.Column.IsReadOnly)
      {
        cell.Style = this.GesperrteNoteStyle;
      }

      if (kursZentraleAbschlussarbeitViewmodel == null)
        return base.CreateCellElement(cell, dataItem);
      else return new StackPanel()
      {
        Orientation = Orientation.Horizontal,
        Children = { base.CreateCellElement(cell, dataItem) }
      };
    }

    public override FrameworkElement CreateCellEditElement(GridViewCell cell, object dataItem)
    {
      KursZentraleAbschlussarbeitViewModel kursZentraleAbschlussarbeitViewModel = cell.DataContext as KursZentraleAbschlussarbeitViewModel;

      if (kursZentraleAbschlussarbeitViewModel == null)
        return null;

      RadComboBox comboSchriftlicheSchulnoten
          = new RadComboBox
          {
            IsReadOnly = true
          };

      List<Service.BusinessEntities.Common.SchulnotenType> notenList
        = EncDataAccess.Instance.KatalogService.SchulNotenService.GetNotenFuerPruefungsfeacher((int)SchulnotenTypEnum.Note).ToList();

      comboSchriftlicheSchulnoten.ItemsSource = notenList;
      comboSchriftlicheSchulnoten.SelectedValuePath = "SchulnotenID";
      comboSchriftlicheSchulnoten.DisplayMemberPath = "Note";
      comboSchriftlicheSchulnoten.IsDropDownOpen = true;

      // Unlike the oral and foreign-language columns, this path targets SchriftlicheSchulnotenID
      // directly on the row view model, not on AktuellesPruefungsFach.
      Binding bindingNote = new Binding("SchriftlicheSchulnotenID");

      bindingNote.Source = kursZentraleAbschlussarbeitViewModel;
      bindingNote.Mode = BindingMode.TwoWay;

      comboSchriftlicheSchulnoten.SetBinding(RadComboBox.SelectedValueProperty, bindingNote);

      return comboSchriftlicheSchulnoten;

    }
  }

  /// <summary>
  /// Column for the course option of a KursNoteViewModel row, editable only while CanEditKursoption
  /// is true.
  /// </summary>
  public class GridViewKursoptionColumn : GridViewDataColumn
  {
    /// <summary>
    /// Style put on cells whose course option cannot be edited, including cells of rows of other
    /// types.
    /// </summary>
    public System.Windows.Style GesperrteKursoptionStyle
    {
      get;
      set;
    }

    public ICommand MultiKursnotenEditCommand
    {
      get;
      set;
    }
   
    public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
    {
      KursNoteViewModel kursNoteViewModel = cell.DataContext as KursNoteViewModel;
      // A null view model and a false CanEditKursoption lead to the same locked display; the null
      // test comes first, so the flag is never read on null.
      if ((kursNoteViewModel == null)
      || !kursNoteViewModel.CanEditKursoption)
      {
        cell.Style = this.GesperrteKursoptionStyle;
        return base.CreateCellElement(cell, dataItem);
      }

      // Only an empty cell gets the StackPanel wrapper; for an editable row, Content null gives
      // the wrapped element, while Content already set gives the base element directly.
      if (cell.Content == null)
      {
        return new StackPanel()
        {
          Orientation = Orientation.Horizontal,
          Children = { base.CreateCellElement(cell, dataItem) }
        };
      }

      return base.CreateCellElement(cell, dataItem);
    }

    public override FrameworkElement CreateCellEditElement(GridViewCell cell, object dataItem)
    {
      KursNoteViewModel kursNoteViewModel = cell.DataContext as KursNoteViewModel;
      // Same guard as the display path, so a locked row never receives an editor.
      if ((kursNoteViewModel == null)
      || !kursNoteViewModel.CanEditKursoption)
        return null;

      RadComboBox comboBox
          = new RadComboBox();

      // Of course the possible options are passed and assigned here
      List<Service.BusinessEntities.Common.KursOptionType> kursOptionList
        = EncDataAccess.Instance.KatalogService.KursOptionService.GetItems().Where(x=>x.IstSchuelerKursZuordnung == true).ToList();

      comboBox.ItemsSource = kursOptionList;
      comboBox.SelectedValuePath = "KursOptionID";
      // Items display ComboBoxText and supply KursOptionID, which the binding below writes to the
      // row's KursOptionID.
      comboBox.DisplayMemberPath = "ComboBoxText";
      comboBox.IsDropDownOpen = true;

      Binding binding = new Binding("KursOptionID");

      binding.Source = kursNoteViewModel;
      binding.Mode = BindingMode.TwoWay;

      comboBox.SetBinding(RadComboBox.SelectedValueProperty, binding);

      return comboBox;
    }
  }

  /// <summary>
  /// Column that shows indicator ratings as radio buttons in both view and edit mode: five per
  /// KompetenzViewModel row, four per KompetenzFoerderprognoseViewModel row.
  /// </summary>
  public class GridViewIndikatorbeurteilungColumn : GridViewDataColumn
  {
    /// <summary>
    /// Loaded once when the column is built and shared by all its cells; button i stands for
    /// notenList[i], so the service's order sets the order on screen, and the list needs at least
    /// five entries for KompetenzViewModel rows and four for the other type, else indexing throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    readonly List<Service.BusinessEntities.Common.SchulnotenType> notenList = EncDataAccess.Instance.KatalogService.SchulNotenService.GetItemsByBeurteilungsart(Service.BusinessEntities.Common.CyronoConstants.BEURTEILUNGSART_INDIKATOREN).ToList();

    public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
    {
      // Tests dataItem rather than cell.DataContext; any other row type gets null and so shows no
      // content.
      if (!(dataItem is KompetenzViewModel) && !(dataItem is KompetenzFoerderprognoseViewModel))
        return null;

      StackPanel stackPanelIndikatoren
          = new StackPanel { Orientation = Orientation.Horizontal };

      KompetenzViewModel kompetenzView = dataItem as KompetenzViewModel;
      if (kompetenzView != null)
      {
        for (int i = 0; i < 5; i++)
        {
          // No GroupName is set, so WPF groups these buttons by their shared StackPanel parent:
          // checking one unchecks the others in the same cell only.
          RadioButton rb = new RadioButton { Margin = new Thickness(1, 0, 8, 0) };
          // IsChecked is set before the Checked handler is attached, so showing an already chosen
          // rating does not write it back to the view model.
          rb.IsChecked = kompetenzView.SchulnoteId == notenList[i].SchulnotenID;
          // The copy is needed because all closures would otherwise share the one loop variable i,
          // which is 5 once the loop ends; clicking any button would then read notenList[5].
          int j = i;
          rb.Checked +=
                              new RoutedEventHandler(
                                   delegate (object s, RoutedEventArgs e)
                                   {
                                     // Writes the SchulnotenID of entry j; clicking the third
                                     // button, for example, sets SchulnoteId to
                                     // notenList[2].SchulnotenID.
                                     kompetenzView.SchulnoteId = notenList[j].SchulnotenID;
                                   });
          stackPanelIndikatoren.Children.Add(rb);
        }
      }
      else
      {
        KompetenzFoerderprognoseViewModel kompetenzFoerderprognoseView = dataItem as KompetenzFoerderprognoseViewModel;
        if (kompetenzFoerderprognoseView != null)
        {
          for (int i = 0; i < 4; i++)
          {
            RadioButton rb = new RadioButton { Margin = new Thickness(1, 0, 8, 0) };
            rb.IsChecked = kompetenzFoerderprognoseView.SchulnotenID == notenList[i].SchulnotenID;
            // Same per-iteration copy as above; without it every handler would see i as 4 after
            // the loop.
            int j = i;
            rb.Checked +=
                                new RoutedEventHandler(
                                     delegate (object s, RoutedEventArgs e)
                                     {
                                       kompetenzFoerderprognoseView.SchulnotenID = notenList[j].SchulnotenID;
                                       // Besides the ID, the Model's SchulnotenIDSpecified flag is
                                       // set to true on every check; the KompetenzViewModel branch
                                       // sets no such flag.
                                       kompetenzFoerderprognoseView.Model.SchulnotenIDSpecified = true;
                                     });
            stackPanelIndikatoren.Children.Add(rb);
          }
        }
      }

      return stackPanelIndikatoren;
    }

    /// <summary>
    /// Edit mode builds fresh radio buttons identical to the display, so editing looks like
    /// viewing; values are written by the Checked handlers, not by a binding.
    /// </summary>
    public override FrameworkElement CreateCellEditElement(GridViewCell cell, object dataItem)
    {
      return this.CreateCellElement(cell, dataItem);
    }
  }

  /// <summary>
  /// Column for the AllgTeil grade of a KursNoteViewModel row, guarded by CanEditErweiterteNote.
  /// </summary>
  public class GridViewAllgTeilSchulnotenColumn : GridViewDataColumn
  {
    public System.Windows.Style GesperrteErweiterteNoteStyle
    {
      get;
      set;
    }

    public ICommand MultiKursnotenEditCommand
    {
      get;
      set;
    }

    public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
    {
      KursNoteViewModel kursNoteViewModel = cell.DataContext as KursNoteViewModel;
      // Rows of other types and rows without CanEditErweiterteNote get the locked style and the
      // plain base element; editable rows get that element wrapped in a horizontal StackPanel.
      if ((kursNoteViewModel == null)
      || !kursNoteViewModel.CanEditErweiterteNote)
      {
        cell.Style = this.GesperrteErweiterteNoteStyle;
        return base.CreateCellElement(cell, dataItem);
      }

      return new StackPanel()
      {
        Orientation = Orientation.Horizontal,
        Children = { base.CreateCellElement(cell, dataItem) }
      };
    }

    public override FrameworkElement CreateCellEditElement(GridViewCell cell, object dataItem)
    {
      KursNoteViewModel kursNoteViewModel = cell.DataContext as KursNoteViewModel;
      if ((kursNoteViewModel == null)
      || !kursNoteViewModel.CanEditErweiterteNote)
        return null;

      RadComboBox comboBox
          = new RadComboBox();

      // Of course the possible options are passed and assigned here
      List<Service.BusinessEntities.Common.SchulnotenType> schulnotenList
        = EncDataAccess.Instance.KatalogService.SchulNotenService.GetItemsBySchueler(kursNoteViewModel.SchuelerModel).ToList();

      comboBox.ItemsSource = schulnotenList;
      comboBox.SelectedValuePath = "SchulnotenID";
      comboBox.DisplayMemberPath = "Note";
      comboBox.IsDropDownOpen = true;

      // SelectedValue is SchulnotenID, written two-way to AllgTeilSchulnoteID on the row.
      Binding binding = new Binding("AllgTeilSchulnoteID");

      binding.Source = kursNoteViewModel;
      binding.Mode = BindingMode.TwoWay;

      comboBox.SetBinding(RadComboBox.SelectedValueProperty, binding);

      return comboBox;
    }
  }

  /// <summary>
  /// Column for the Klausur2 grade; it has no locked-style property and never sets cell.Style.
  /// </summary>
  public class GridViewKlausur2SchulnotenColumn : GridViewDataColumn
  {

    public ICommand MultiKursnotenEditCommand
    {
      get;
      set;
    }

    public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
    {
      KursNoteViewModel kursNoteViewModel =  cell.DataContext as KursNoteViewModel;
      // The guard is CanEditErweiterteNoteKlausur2, a separate flag from the CanEditErweiterteNote
      // used by the AllgTeil and Klausur1 columns.
      if ((kursNoteViewModel != null)
      && kursNoteViewModel.CanEditErweiterteNoteKlausur2)
        return new StackPanel()
      {
        Orientation = Orientation.Horizontal,
        Children = { base.CreateCellElement(cell, dataItem) }
      };
      
      return base.CreateCellElement(cell, dataItem);
    }

    public override FrameworkElement CreateCellEditElement(GridViewCell cell, object dataItem)
    {
      KursNoteViewModel kursNoteViewModel = cell.DataContext as KursNoteViewModel;
      if ((kursNoteViewModel == null)
      || !kursNoteViewModel.CanEditErweiterteNoteKlausur2)
        return null;

      RadComboBox comboBox
          = new RadComboBox();

      // Of course the possible options are passed and assigned here
      List<Service.BusinessEntities.Common.SchulnotenType> schulnotenList
        = EncDataAccess.Instance.KatalogService.SchulNotenService.GetItemsBySchueler(kursNoteViewModel.SchuelerModel).ToList();

      comboBox.ItemsSource = schulnotenList;
      comboBox.SelectedValuePath = "SchulnotenID";
      comboBox.DisplayMemberPath = "Note";
      comboBox.IsDropDownOpen = true;

      // The chosen SchulnotenID is written two-way to Klausur2SchulnoteID.
      Binding binding = new Binding("Klausur2SchulnoteID");

      binding.Source = kursNoteViewModel;
      binding.Mode = BindingMode.TwoWay;

      comboBox.SetBinding(RadComboBox.SelectedValueProperty, binding);

      return comboBox;
    }
  }

  /// <summary>
  /// Column for the Klausur1 grade; its display and edit guard match the AllgTeil column, and only
  /// the bound property differs.
  /// </summary>
  public class GridViewKlausur1SchulnotenColumn : GridViewDataColumn
  {
    public System.Windows.Style GesperrteErweiterteNoteStyle
    {
      get;
      set;
    }

    public ICommand MultiKursnotenEditCommand
    {
      get;
      set;
    }

    public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
    {
      KursNoteViewModel kursNoteViewModel = cell.DataContext as KursNoteViewModel;
      if ((kursNoteViewModel == null)
      || !kursNoteViewModel.CanEditErweiterteNote)
      {
        cell.Style = this.GesperrteErweiterteNoteStyle;
        return base.CreateCellElement(cell, dataItem);
      }

      return new StackPanel()
      {
        Orientation = Orientation.Horizontal,
        Children = { base.CreateCellElement(cell, dataItem) }
      };
    }

    public override FrameworkElement CreateCellEditElement(GridViewCell cell, object dataItem)
    {
      KursNoteViewModel kursNoteViewModel = cell.DataContext as KursNoteViewModel;
      if ((kursNoteViewModel == null)
      || !kursNoteViewModel.CanEditErweiterteNote)
        return null;

      RadComboBox comboBox
          = new RadComboBox();

      // Of course the possible options are passed and assigned here
      List<Service.BusinessEntities.Common.SchulnotenType> schulnotenList
        = EncDataAccess.Instance.KatalogService.SchulNotenService.GetItemsBySchueler(kursNoteViewModel.SchuelerModel).ToList();

      comboBox.ItemsSource = schulnotenList;
      comboBox.SelectedValuePath = "SchulnotenID";
      comboBox.DisplayMemberPath = "Note";
      comboBox.IsDropDownOpen = true;

      // The selection lands in Klausur1SchulnoteID, taken from the same per-student list the
      // AllgTeil and Klausur2 editors use.
      Binding binding = new Binding("Klausur1SchulnoteID");

      binding.Source = kursNoteViewModel;
      binding.Mode = BindingMode.TwoWay;

      comboBox.SetBinding(RadComboBox.SelectedValueProperty, binding);

      return comboBox;
    }
  }
}
