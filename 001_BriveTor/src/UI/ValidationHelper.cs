/*
 * Helps WPF forms check and report validation errors. CheckValid walks a visual tree and skips
 * hidden branches. At the first element whose bindings report an error, it selects the enclosing
 * tabs, moves focus there, shows the error in a short-lived popup and returns false. The
 * CheckListValid overloads run a caller's check over the items of a list and, on the first
 * failure, bring the offending row, tab or expander into view. SetRequired and SetRegexValidation
 * add or remove rules on an existing binding and push its value again so the outcome shows at
 * once. MarkInvalid forces an error with a given message onto a binding.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using BriveTor.UI.Validators;
using ThemeCore;

namespace BriveTor.UI
{
    public static class ValidationHelper
    {
        #region Переменные
        /// <summary>
        /// Used as the message whenever SetRequired or SetRegexValidation gets none. The field is
        /// not readonly, so any assignment changes the default for every later call.
        /// </summary>
        public static string DEFAULT_REQUIRED_MESSAGE = "Поле не может быть пустым";
        #endregion

        #region Классы
        /// <summary>
        /// A rule whose Validate accepts every value. MarkInvalid needs a rule instance to build a
        /// ValidationError, and this one adds no check of its own.
        /// </summary>
        private class TextValidationRule : ValidationRule
        {
            public TextValidationRule()
            {
                ValidatesOnTargetUpdated = true;
            }

            public override ValidationResult Validate(object value, CultureInfo cultureInfo)
            {
                return new ValidationResult(true, null);
            }
        }
        #endregion

        /// <summary>
        /// Queues the focus request on the element's dispatcher at Render priority, so it runs
        /// after pending work of higher priority such as data binding. Focusable is forced to true
        /// first so that both Focus and Keyboard.Focus can take effect.
        /// </summary>
        public static void DelayedFocus(UIElement element)
        {
            element.Dispatcher.BeginInvoke(
                new Action(() =>
                {
                    element.Focusable = true;
                    element.Focus();
                    Keyboard.Focus(element);
                }),
                DispatcherPriority.Render);
        }

        /// <summary>
        /// Makes an element reachable before focusing it. The first loop climbs to the root and
        /// selects every TabItem on the way, so nested tabs all open. The second loop starts again
        /// at the element itself and walks up to the first focusable UIElement, which it focuses.
        /// </summary>
        public static void TrySetFocus(DependencyObject element)
        {
            var parent = VisualTreeHelper.GetParent(element);
            while (parent != null)
            {
                // An AdornerDecorator is left through its logical Parent; any other node goes to
                // its visual parent.
                if (parent is AdornerDecorator)
                    parent = (parent as AdornerDecorator).Parent;
                else
                    parent = VisualTreeHelper.GetParent(parent);

                // The test runs after each step up, so only ancestors are checked as TabItems,
                // never the element itself.
                if (parent is TabItem)
                {
                    var item = parent as TabItem;

                    item.IsSelected = true;
                }
            }

            // Restarts from the original element, not from where the first loop stopped. If no
            // element on the path is focusable, nothing gets focus.
            do
            {
                if (element is UIElement)
                {
                    var uiElement = element as UIElement;
                    // Focus() is tried immediately and then requested again through DelayedFocus,
                    // which also serves a field in a tab that is only being selected now. Only the
                    // first focusable element is used.
                    if (uiElement.Focusable)
                    {
                        uiElement.Focus();
                        DelayedFocus(uiElement);
                        return;
                    }
                }
                element = VisualTreeHelper.GetParent(element);
            }
            while (element != null);
        }

        /// <summary>
        /// Показать ошибки
        /// </summary>
        public static void ShowValidationErrorInfo(DependencyObject element)
        {
            // An element that is not a Control gets no popup, and the method does nothing.
            var control = element as Control;

            if (control != null)
            {
                // The popup is centred over the control and sized to its current actual size. With
                // StaysOpen false, a click elsewhere closes it early.
                var popup = new Popup
                {
                    AllowsTransparency = true,
                    Placement = PlacementMode.Center,
                    PlacementTarget = control,
                    Width = control.ActualWidth,
                    Height = control.ActualHeight,
                    IsOpen = false,
                    StaysOpen = false
                };

                // Only the first error is shown. Index 0 exists when the method is reached from
                // CheckValid, which calls it only after Validation.GetHasError returned true.
                var errorLabel = new Label()
                {
                    Background = control.Background,
                    Content = Validation.GetErrors(control)[0].ErrorContent,
                    Template = (ControlTemplate)control.FindResource(Theme.ValidationNoteTemplate)
                };

                popup.Child = errorLabel;

                // A one-way binding to Validation.HasError keeps the popup open while the error
                // lasts and closes it as soon as the control becomes valid.
                popup.SetBinding(Popup.IsOpenProperty,
                    new Binding
                    {
                        Source = control,
                        Path = new PropertyPath("(Validation.HasError)"),
                        Mode = BindingMode.OneWay
                    });

                (VisualTreeHelper.GetParent(control) as Panel).Children.Add(popup);

                // The popup has just been added to the control's parent, which is expected to be a
                // Panel. Each call starts its own timer, so every popup is removed 1.5 seconds
                // after it was shown, whether or not the error was corrected.
                var popupTimer = new DispatcherTimer();
                popupTimer.Interval = TimeSpan.FromSeconds(1.5);

                popupTimer.Tick += (s, e) =>
                {
                    // Stopping first makes the tick run once. The popup is then closed and
                    // detached from the panel that held it.
                    popupTimer.Stop();
                    popup.IsOpen = false;
                    (popup.Parent as Panel).Children.Remove(popup);
                };

                popupTimer.Start();
            }
        }

        /// <summary>
        /// Проверяет управление и его потомков на корректность
        /// </summary>
        public static bool CheckValid(DependencyObject root)
        {
            // Anything that is not a UIElement counts as visible. A Hidden or Collapsed UIElement
            // is treated as valid, and its whole subtree is skipped.
            var isVisible = !(root is UIElement) || (root as UIElement).Visibility == Visibility.Visible;

            if (!isVisible)
                return true;

            // An error on the node itself ends the walk. The node is focused and reported, and
            // false is passed up through every recursive caller.
            if (Validation.GetHasError(root))
            {
                TrySetFocus(root);
                ShowValidationErrorInfo(root);
                return false;
            }

            // The expander's Content is checked directly, not only through its visual children. An
            // error found there opens the expander before false is returned.
            if (root is Expander)
            {
                var expander = root as Expander;

                if (expander.Content is DependencyObject && !CheckValid(expander.Content as DependencyObject))
                {
                    expander.IsExpanded = true;
                    return false;
                }
            }

            // Visual children are checked in index order, and the first failure stops the walk, so
            // only one error is shown per call.
            var countRoot = VisualTreeHelper.GetChildrenCount(root);
            for (int i = 0; i < countRoot; i++)
            {
                if (!CheckValid(VisualTreeHelper.GetChild(root, i)))
                    return false;
            }

            // TabControl items are checked after the visual children, which normally hold only the
            // selected tab's content. Each item must be a TabItem for the cast in foreach. The
            // first tab whose Content fails is selected.
            if (root is TabControl)
            {
                foreach (TabItem tabItem in (root as TabControl).Items)
                {
                    if (tabItem.Content is DependencyObject && !CheckValid(tabItem.Content as DependencyObject))
                    {
                        tabItem.IsSelected = true;
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Выполняет проверку списка объектов
        /// </summary>
        public static bool CheckListValid<T>(IEnumerable<T> list, DataGrid dataGrid, Func<T, bool> checker)
        {
            // A null list counts as valid. Items are checked in order, and after the first failure
            // no further items are passed to the checker.
            if (list != null)
            {
                foreach (var item in list)
                {
                    if (!checker(item))
                    {
                        if (dataGrid != null)
                        {
                            // The failing item becomes the grid's selection. A null grid is simply
                            // skipped.
                            dataGrid.SelectedItem = item;
                        }
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Выполняет проверку списка объектов
        /// </summary>
        public static bool CheckListValid<T>(IEnumerable<T> list, TabItem tabItem, DataGrid dataGrid, Func<T, bool> checker)
        {
            // Same as the first overload, but it also selects the given tab, when there is one,
            // before selecting the row.
            if (list != null)
            {
                foreach (var item in list)
                {
                    if (!checker(item))
                    {
                        if (tabItem != null)
                        {
                            tabItem.IsSelected = true;
                        }

                        if (dataGrid != null)
                        {
                            dataGrid.SelectedItem = item;
                        }
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Выполняет проверку списка объектов
        /// </summary>
        public static bool CheckListValid<T>(IEnumerable<T> list, TabItem tabItem, Expander expander, DataGrid dataGrid, Func<T, bool> checker)
        {
            // Adds to the tab-and-row overload by also opening one expander, when there is one.
            if (list != null)
            {
                foreach (var item in list)
                {
                    if (!checker(item))
                    {
                        if (tabItem != null)
                        {
                            tabItem.IsSelected = true;
                        }

                        if (dataGrid != null)
                        {
                            dataGrid.SelectedItem = item;
                        }

                        if (expander != null)
                        {
                            expander.IsExpanded = true;
                        }
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Выполняет проверку списка объектов
        /// </summary>
        public static bool CheckListValid<T>(IEnumerable<T> list, TabItem tabItem, Expander[] expanders, DataGrid dataGrid, Func<T, bool> checker)
        {
            if (list != null)
            {
                foreach (var item in list)
                {
                    if (!checker(item))
                    {
                        if (tabItem != null)
                        {
                            tabItem.IsSelected = true;
                        }

                        if (dataGrid != null)
                        {
                            dataGrid.SelectedItem = item;
                        }

                        // The expanders array is enumerated without a null check, so callers pass
                        // an array. An empty array opens nothing.
                        foreach (var expander in expanders)
                        {
                            expander.IsExpanded = true;
                        }

                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Выполняет проверку списка объектов
        /// </summary>
        public static bool CheckListValid<T>(IEnumerable<T> list, TabItem[] tabItems, DataGrid dataGrid, Func<T, bool> checker)
        {
            // Instead of a fixed tab, this overload looks for the tab to show by running
            // CheckValid on each tab in turn.
            if (list != null)
            {
                foreach (var item in list)
                {
                    if (!checker(item))
                    {
                        if (dataGrid != null)
                        {
                            dataGrid.SelectedItem = item;
                        }

                        // The first tab whose visual subtree fails CheckValid is selected. That
                        // call may already have focused the field and shown a popup. If every tab
                        // passes, no tab is selected, but the method still returns false.
                        foreach (var tabItem in tabItems)
                        {
                            if (!CheckValid(tabItem))
                            {
                                tabItem.IsSelected = true;
                                break;
                            }
                        }
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Помечаем контрол как ошибочный
        /// </summary>
        public static void MarkInvalid(FrameworkElement control, DependencyProperty property, string message) // старый-добрый хак для заполнения ValidationHelper.
        {
            // The error is attached to the single Binding on the given property, and MarkInvalid
            // adds it there.
            var expression = control.GetBindingExpression(property);

            // The error carries the caller's message and the always-passing rule. Afterwards
            // Validation.GetHasError reports it, so CheckValid and ShowValidationErrorInfo treat
            // it like any other error.
            var error = new ValidationError(new TextValidationRule(), expression)
                            {ErrorContent = message};

            Validation.MarkInvalid(expression, error);
        }

        /// <summary>
        /// Установка регулярного выражения
        /// </summary>
        public static void SetRegexValidation(FrameworkElement control, DependencyProperty property, string pattern, string message = null)
        {
            // A property without a Binding is left untouched.
            var expression = control.GetBindingExpression(property);

            if (expression != null)
            {
                // A non-blank pattern adds a RegexValidationRule only if the binding has none yet.
                // An existing rule keeps its old pattern and message, so a different pattern does
                // not replace it.
                if (!string.IsNullOrWhiteSpace(pattern))
                {
                    if (!expression.ParentBinding.ValidationRules.Any(e => e is RegexValidationRule))
                    {
                        // The rule is appended after any existing rules and falls back to the
                        // required-field message. UpdateSource pushes the current value through
                        // all rules so the result shows at once.
                        expression.ParentBinding.ValidationRules.Add(new RegexValidationRule { Pattern = pattern, Message = message ?? DEFAULT_REQUIRED_MESSAGE });
                        expression.UpdateSource();
                    }
                }
                else
                {
                    // A null or blank pattern removes every RegexValidationRule from the binding.
                    var rules = expression.ParentBinding.ValidationRules;

                    var cnt = rules.Count;
                    if (cnt > 0)
                    {
                        var removed = false;

                        // i advances only when nothing was removed, because RemoveAt shifts the
                        // next rule into slot i, and cnt shrinks with the list. Example with
                        // [Regex, Other, Regex]: the rule at 0 is removed, giving [Other, Regex]
                        // with i still 0; Other is kept and i becomes 1; the rule at 1 is removed,
                        // cnt drops to 1 and the loop ends.
                        for (var i = 0; i < cnt; )
                        {
                            if (rules[i] is RegexValidationRule)
                            {
                                rules.RemoveAt(i);
                                removed = true;
                                cnt--;
                            }
                            else
                                i++;
                        }

                        // Source is updated only after an actual removal, so the remaining rules
                        // check the current value again and an error left by a removed rule can
                        // clear.
                        if (removed)
                            expression.UpdateSource();
                    }
                }
            }
        }

        /// <summary>
        /// Установка обязательности ввода для контрола
        /// </summary>
        public static void SetRequired(FrameworkElement control, DependencyProperty property, bool isRequired = true, string message = null)
        {
            var expression = control.GetBindingExpression(property);

            if (expression != null)
            {
                if (isRequired)
                {
                    // As with the regex rule, an existing RequiredValidationRule is kept
                    // unchanged, together with its message.
                    if (!expression.ParentBinding.ValidationRules.Any(e => e is RequiredValidationRule))
                    {
                        expression.ParentBinding.ValidationRules.Insert(0, new RequiredValidationRule { Message = message ?? DEFAULT_REQUIRED_MESSAGE }); // именно первым, иначе валидация может обойти проверку на обязательность
                        expression.UpdateSource();
                    }
                }
                else
                {
                    // Same removal loop as in SetRegexValidation, this time for
                    // RequiredValidationRule.
                    var rules = expression.ParentBinding.ValidationRules;

                    var cnt = rules.Count;
                    if (cnt > 0)
                    {
                        var removed = false;

                        for (var i = 0; i < cnt; )
                        {
                            if (rules[i] is RequiredValidationRule)
                            {
                                rules.RemoveAt(i);
                                removed = true;
                                cnt--;
                            }
                            else
                                i++;
                        }

                        if (removed)
                            expression.UpdateSource();
                    }
                }
            }
        }

        /// <summary>
        /// Установка обязательности ввода для контрола
        /// </summary>
        public static void SetLabelRequired(Label label, bool isRequired = true)
        {
            // Switches between the theme's RequiredLabel style and the implicit Label style found
            // by its type key. FindResource throws if the key cannot be found.
            if (isRequired)
                label.Style = label.FindResource(Theme.RequiredLabel) as Style;
            else
                label.Style = label.FindResource(typeof(Label)) as Style;
        }

        /// <summary>
        /// Установка обязательности и видимости для контрола
        /// </summary>
        public static void SetRequiredAndVisible(FrameworkElement control, DependencyProperty property, bool isRequired = true, string message = null)
        {
            // Visibility follows isRequired. A required field is shown, and an optional one is
            // collapsed after its required rule is removed.
            SetRequired(control, property, isRequired, message);
            SetVisible(control, isRequired);
        }

        /// <summary>
        /// Установка обязательности и видимости для контрола
        /// </summary>
        public static void SetLabelRequiredAndVisible(Label label, bool isRequired = true)
        {
            SetLabelRequired(label, isRequired);
            SetVisible(label, isRequired);
        }

        /// <summary>
        /// False gives Collapsed rather than Hidden, so the control takes no layout space and
        /// CheckValid skips it.
        /// </summary>
        public static void SetVisible(FrameworkElement control, bool isVisible = true)
        {
            if (isVisible)
            {
                control.Visibility = Visibility.Visible;
            }
            else
            {
                control.Visibility = Visibility.Collapsed;
            }
        }
    }
}
