/*
 * Runs a command once, when the element it is attached to first loads, with that element as the
 * command parameter. Setting the attached property on a FrameworkElement subscribes a
 * self-removing Loaded handler built by OnElementLoaded.
 */
using System.Windows;
using System.Windows.Input;

namespace TorraBex.CommonControls.UI.ItemsSelection
{
    public static class ComboBoxRevitAttachedBehaviors
    {

        public static DependencyProperty LoadedCommandProperty = 
            DependencyProperty.RegisterAttached("LoadedCommand", typeof(ICommand), typeof(ComboBoxRevitAttachedBehaviors),
                                                new PropertyMetadata(default(ICommand), OnLoadedCommandChanged));

        /// <summary>
        /// Acts only when the target is a FrameworkElement and the new value is a command. Setting
        /// null subscribes nothing and leaves any handler already subscribed in place.
        /// </summary>
        private static void OnLoadedCommandChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs e)
        {
            if (depObj is FrameworkElement element && e.NewValue is ICommand command)
            {
                element.Loaded += OnElementLoaded(element, command);
            }
        }

        public static RoutedEventHandler OnElementLoaded(FrameworkElement frameworkElement, ICommand command)
        {
            // Declared before assignment so the lambda can reference itself and unsubscribe after
            // its first run.
            RoutedEventHandler handler = null;
            handler = (o, args)
                =>
            {
                // CanExecute is not consulted before executing.
                command.Execute(frameworkElement);
                frameworkElement.Loaded -= handler;
            };
            return handler;
        }

        public static ICommand GetLoadedCommand(DependencyObject depObj)
        {
            return (ICommand)depObj.GetValue(LoadedCommandProperty);
        }

        public static void SetLoadedCommand(DependencyObject depObj, ICommand value)
        {
            depObj.SetValue(LoadedCommandProperty, value);
        }
    }
}
