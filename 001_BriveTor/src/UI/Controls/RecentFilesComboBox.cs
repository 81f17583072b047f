/*
 * Provides a drop-down of recent files built from a ComboBox part named 'combo' in the control's
 * template. RecentFilesTemplateSelector picks a DataTemplate for each item from the control's
 * template properties. The control raises the bubbling OpenFile event when a file or the open-file
 * entry is chosen. After every choice the combo box goes back to the Hidden item, so the closed
 * box stays empty and the same entry can be picked again. A file that no longer exists is not
 * opened: the user is told, and when the source is a RecentFilesCollection the user can remove it.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;

// The default style of RecentFilesComboBox is in Themes/Generic.xaml of this assembly.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]

namespace BriveTor.UI.Controls
{
    #region RecentFilesTemplateSelector

    public class RecentFilesTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// The control whose template properties supply every template; SelectTemplate throws while
        /// it is null.
        /// </summary>
        public RecentFilesComboBox Parent { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public RecentFilesTemplateSelector()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public RecentFilesTemplateSelector(RecentFilesComboBox parent)
        {
            Parent = parent;
        }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (Parent == null)
                throw new Exception("Parent is not set");

            // The container is cast to ContentPresenter, so a container of another type throws. A
            // presenter whose TemplatedParent is the ComboBox itself shows the selected value in
            // the closed box and gets SelectedTemplate, while drop-down rows get templates chosen
            // per item.
            ContentPresenter cp = (ContentPresenter)container;

            // Если список диалога/окна
            if (cp.TemplatedParent is ComboBox)
                return Parent.SelectedTemplate;

            // Items are matched against the shared Separator and OpenExistingFile instances.
            // Files, Hidden and any other value use DropDownTemplate.
            if (item is RecentFileItem)
            {
                RecentFileItem rfItem = item as RecentFileItem;
                if (rfItem == RecentFileItem.Separator)
                    return Parent.SeparatorTemplate;
                if (rfItem == RecentFileItem.OpenExistingFile)
                    return Parent.OpenFileTemplate;

                return Parent.DropDownTemplate;
            }

            return Parent.DropDownTemplate;
        }
    }

    #endregion

    #region RecentFilesComboBox

    /// <summary>
    /// Выпадающий список последних файлов
    /// </summary>
    public class RecentFilesComboBox : ContentControl
    {
        /// <summary>
        /// Шаблон выбранного значения
        /// </summary>
        public DataTemplate SelectedTemplate
        {
            get { return (DataTemplate)GetValue(SelectedTemplateProperty); }
            set { SetValue(SelectedTemplateProperty, value); }
        }

        /// <summary>
        /// Шаблон HeaderDropDownTemplate list item
        /// </summary>
        public DataTemplate DropDownTemplate
        {
            get { return (DataTemplate)GetValue(DropDownTemplateProperty); }
            set { SetValue(DropDownTemplateProperty, value); }
        }

        /// <summary>
        /// Шаблон разделителя HeaderDropDownTemplate list item
        /// </summary>
        public DataTemplate SeparatorTemplate
        {
            get { return (DataTemplate)GetValue(SeparatorTemplateProperty); }
            set { SetValue(SeparatorTemplateProperty, value); }
        }

        /// <summary>
        /// Шаблон пункта "Открыть файл"
        /// </summary>
        public DataTemplate OpenFileTemplate
        {
            get { return (DataTemplate)GetValue(OpenFileTemplateProperty); }
            set { SetValue(OpenFileTemplateProperty, value); }
        }

        /// <summary>
        /// Источник элементов
        /// </summary>
        public IEnumerable RecentSource
        {
            get { return (IEnumerable)GetValue(RecentSourceProperty); }
            set { SetValue(RecentSourceProperty, value); }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public RecentFilesComboBox()
        {
        }

        public static readonly DependencyProperty SelectedTemplateProperty;
        public static readonly DependencyProperty DropDownTemplateProperty;
        public static readonly DependencyProperty SeparatorTemplateProperty;

        public static readonly DependencyProperty OpenFileTemplateProperty;
        public static readonly DependencyProperty RecentSourceProperty;

        public static readonly RoutedEvent OpenFileEvent;

        /// <summary>
        /// Registers the dependency properties and the OpenFile event once for the type. It also
        /// overrides the default style key so that the style from Themes/Generic.xaml applies to
        /// this type.
        /// </summary>
        static RecentFilesComboBox()
        {
            var fec = typeof(RecentFilesComboBox);
            var metadata = new FrameworkPropertyMetadata(fec);
            DefaultStyleKeyProperty.OverrideMetadata(fec, metadata);
            SelectedTemplateProperty = DependencyProperty.Register("SelectedTemplate", typeof(DataTemplate),
                                                                   typeof(RecentFilesComboBox),
                                                                   new PropertyMetadata(null));
            DropDownTemplateProperty = DependencyProperty.Register("DropDownTemplate", typeof(DataTemplate),
                                                                   typeof(RecentFilesComboBox),
                                                                   new PropertyMetadata(null));
            SeparatorTemplateProperty = DependencyProperty.Register("SeparatorTemplate", typeof(DataTemplate),
                                                                    typeof(RecentFilesComboBox),
                                                                    new PropertyMetadata(null));

            OpenFileTemplateProperty = DependencyProperty.Register("OpenFileTemplate", typeof(DataTemplate),
                                                                   typeof(RecentFilesComboBox),
                                                                   new PropertyMetadata(null));
            // The default RecentFilesCollection is created once in the metadata, so every control
            // that never sets RecentSource reads the same collection instance.
            RecentSourceProperty = DependencyProperty.Register("RecentSource", typeof(IEnumerable),
                                                              typeof(RecentFilesComboBox), new FrameworkPropertyMetadata(new RecentFilesCollection()));
            // Bubble routing lets handlers on parent elements receive OpenFile.
            OpenFileEvent = EventManager.RegisterRoutedEvent("OpenFile", RoutingStrategy.Bubble, typeof(RoutedEventHandler),
                                                             typeof(RecentFilesComboBox));
        }

        /// <summary>
        /// Событие открытия файла
        /// </summary>
        public event RoutedEventHandler OpenFile
        {
            add { AddHandler(OpenFileEvent, value); }
            remove { RemoveHandler(OpenFileEvent, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Without a ComboBox named 'combo' in the template, the control wires nothing and
            // never raises OpenFile.
            ComboBox cmb = Template.FindName("combo", this) as ComboBox;
            if (cmb != null)
            {
                cmb.ItemTemplateSelector = new RecentFilesTemplateSelector(this);
                // Hidden is selected before the handler is attached. This first selection
                // therefore raises no OpenFile and leaves the closed box empty.
                cmb.SelectedItem = RecentFileItem.Hidden;
                cmb.SelectionChanged += ComboBox_SelectionChanged;
            }
        }

        // Событие изменения выбранного элемента
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cmb = sender as ComboBox;
            if (cmb != null)
            {
                // SelectedItem gives null when nothing is selected or the item is not a
                // RecentFileItem; in that case the selection is only reset. Resetting to Hidden
                // raises SelectionChanged again, and that nested call stops at the Hidden check.
                RecentFileItem item = cmb.SelectedItem as RecentFileItem;

                // Игнорируем скрытый элемент
                if (item != RecentFileItem.Hidden)
                {
                    // Только файлы
                    if (item != null)
                    {
                        if (item.IsFile)
                        {
                            // Проверка на существование файла
                            if (!System.IO.File.Exists(item.FileName))
                            {
                                // Removal is offered only when the source is a
                                // RecentFilesCollection, because only that type has
                                // RemoveRecentFile. Other sources get an error message.
                                if (RecentSource is RecentFilesCollection)
                                {
                                    // In the format string {0} is the line break and {1} is the
                                    // file name, so the question starts on a new line after the
                                    // sentence naming the file. If AskYesNo returns true, the item
                                    // is removed and IsChanged is set.
                                    if (MessageBoxHelper.AskYesNo(
                                        string.Format(
                                            "Не удается найти файл '{1}'.{0}Удалить его из списка последних файлов?",
                                            Environment.NewLine,
                                            item.FileName)))
                                    {
                                        (RecentSource as RecentFilesCollection).RemoveRecentFile(item);
                                    }
                                }
                                else
                                {
                                    MessageBoxHelper.ShowError(string.Format("Не удается найти файл '{0}'.", item.FileName));
                                }
                            }
                            else
                            {
                                // The chosen file item goes in Source so that handlers can read
                                // its FileName.
                                RoutedEventArgs newEventArgs = new RoutedEventArgs
                                {
                                    RoutedEvent = OpenFileEvent,
                                    Source = item
                                };
                                RaiseEvent(newEventArgs);
                            }
                        }
                        else if (item == RecentFileItem.OpenExistingFile)
                        {
                            // The same event is raised for the open-file entry. Handlers tell it
                            // apart because Source is RecentFileItem.OpenExistingFile.
                            RoutedEventArgs newEventArgs = new RoutedEventArgs
                            {
                                RoutedEvent = OpenFileEvent,
                                Source = item
                            };
                            RaiseEvent(newEventArgs);
                        }
                    }

                    // Сбрасываем на скрытый элемент (пустой)
                    cmb.SelectedItem = RecentFileItem.Hidden;
                }
            }
        }
    }

    #endregion
}
