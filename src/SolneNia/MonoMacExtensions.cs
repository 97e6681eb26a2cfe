/*
 * Adds AppKit helpers as extension methods, plus a small class that ties a button to a command.
 * Recursive iterators walk menus, views and child view controllers depth first. AttachVC swaps the
 * one view controller shown in a container view and pins its view to all four edges, and the
 * checkbox helpers map the three button states to a nullable bool. NSButtonCommandBinding links an
 * NSButton to an ICommand: Bind hooks the button's Activated event and the command's
 * CanExecuteChanged, Refresh keeps Enabled in step with CanExecute, and Unbind removes both
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using AppKit;
using Foundation;

namespace SolneNia
{
    public static class UIExtensions
    {
        public static void SetTitle(this NSButton self, string text, NSColor color)
        {
            // Sets one foreground colour across the whole title.
            var attributedString = new NSAttributedString(text, new NSStringAttributes { ForegroundColor = color });
            self.AttributedTitle = attributedString;
        }
    }

    public static class MonoMacExtensions
    {
        /// <summary>
        /// Converts the colour into the well's current colour space when the two differ, so the
        /// well keeps its own colour space.
        /// </summary>
        public static void SetColor(this NSColorWell cw, NSColor c)
        {
            if (cw.Color.ColorSpace != c.ColorSpace)
            {
                c = c.UsingColorSpace(cw.Color.ColorSpace);
            }

            cw.Color = c;
        }

        /// <summary>
        /// Returns the colour unchanged when it is already in generic RGB, otherwise a converted
        /// copy.
        /// </summary>
        public static NSColor ToRGB(this NSColor color)
        {
            if (color.ColorSpace != NSColorSpace.GenericRGBColorSpace)
            {
                return color.UsingColorSpace(NSColorSpace.GenericRGBColorSpace);
            }

            return color;
        }

        /// <summary>
        /// Yields every item of the menu and, depth first, every item of their submenus; the menu
        /// itself is not yielded.
        /// </summary>
        public static IEnumerable<NSMenuItem> EnumerateSubMenus(this NSMenu self)
        {
            foreach (var item in self.Items)
            {
                foreach(var submenu in EnumerateSubMenus(item))
                yield return submenu;
            }
        }

        public static IEnumerable<NSMenuItem> EnumerateSubMenus(this NSMenuItem self)
        {
            // Pre-order: the item comes before its submenu's items.
            yield return self;
            if (self.HasSubmenu)
            {
                foreach (var item in self.Submenu.Items)
                {
                    foreach (var submenu in EnumerateSubMenus(item))
                        yield return submenu;
                }
            }
        }

        /// <summary>
        /// Pre-order walk of all descendant views, excluding self; each view comes before its own
        /// subviews.
        /// </summary>
        public static IEnumerable<NSView> EnumerateSubviews(this NSView self)
        {
            foreach (var item in self.Subviews)
            {
                yield return item;
                foreach (var subview in EnumerateSubviews(item))
                    yield return subview;
            }
        }

        /// <summary>
        /// Same pre-order walk for child view controllers, excluding self.
        /// </summary>
        public static IEnumerable<NSViewController> EnumerateChildViewControllers(this NSViewController self)
        {
            foreach (var item in self.ChildViewControllers)
            {
                yield return item;
                foreach (var subview in EnumerateChildViewControllers(item))
                    yield return subview;
            }
        }

        /// <summary>
        /// Disposes whatever storage held before and keeps vc there, so the controller stays
        /// referenced after the call. With a null vc, storage keeps the former, now disposed,
        /// object and the container is only emptied.
        /// </summary>
        public static void AttachVC<T>(this NSView container_view, T vc, ref T storage) where T : class
        {
            // stash the view controller away so it isn't deallocated
            if (storage is IDisposable disposable)
            {
                disposable.Dispose();
            }

            if (vc != null) storage = vc;

            // ToArray takes a copy first because removing views changes Subviews during the loop.
            foreach (var view in container_view.Subviews.ToArray())
            {
                view.RemoveFromSuperview();
            }
           
            if (vc is NSViewController controller)
            {
                var view = controller.View;
                // Detaches the view from any earlier parent before adding it here.
                controller.View.RemoveFromSuperview();
                container_view.AddSubview(view);

                NSLayoutConstraint.Create(container_view, NSLayoutAttribute.Trailing, NSLayoutRelation.Equal, view, NSLayoutAttribute.Trailing, 1, 0).Active = true;
                NSLayoutConstraint.Create(container_view, NSLayoutAttribute.Leading, NSLayoutRelation.Equal, view, NSLayoutAttribute.Leading, 1, 0).Active = true;
                NSLayoutConstraint.Create(container_view, NSLayoutAttribute.Top, NSLayoutRelation.Equal, view, NSLayoutAttribute.Top, 1, 0).Active = true;
                NSLayoutConstraint.Create(container_view, NSLayoutAttribute.Bottom, NSLayoutRelation.Equal, view, NSLayoutAttribute.Bottom, 1, 0).Active = true;
                // Turning off autoresizing-mask translation stops AppKit from adding constraints
                // that would clash with the four edge constraints, each with multiplier 1 and
                // constant 0.
                view.TranslatesAutoresizingMaskIntoConstraints = false;
            }
        }

        /// <summary>
        /// Returns the first descendant of that type in depth-first order, or null.
        /// </summary>
        public static TViewController FindChildViewController<TViewController>(this NSViewController self) where TViewController : NSViewController
        {
            return EnumerateChildViewControllers(self).OfType<TViewController>().FirstOrDefault();
        }

        /// <summary>
        /// The Mixed state reads as false.
        /// </summary>
        public static bool GetCheckedN(this NSButton self)
        {
            return self.GetChecked().GetValueOrDefault();
        }
        
        /// <summary>
        /// Mixed maps to null, On to true, and every other state to false.
        /// </summary>
        public static bool? GetChecked(this NSButton self)
        {
            if (self.State == NSCellStateValue.Mixed)
                return default(bool?);
            if (self.State == NSCellStateValue.On)
                return new bool?(true);
            return new bool?(false);
        }
        
        /// <summary>
        /// Inverse of GetChecked: null sets Mixed.
        /// </summary>
        public static void SetChecked(this NSButton self, bool? value)
        {
            self.State = value.HasValue ? (value.Value ? NSCellStateValue.On : NSCellStateValue.Off) : NSCellStateValue.Mixed;
        }

        /// <summary>
        /// Marks the whole string as a link to aUrl, blue and single-underlined. BeginEditing and
        /// EndEditing group the three attribute changes.
        /// </summary>
        public static NSAttributedString HyperlinkString(this string inString, NSUrl aUrl)
        {
            var attrString = new NSMutableAttributedString(inString);

            var range = new NSRange(0, attrString.Length);
            attrString.BeginEditing();
            attrString.AddAttribute(NSStringAttributeKey.Link, aUrl, range);
            attrString.AddAttribute(NSStringAttributeKey.ForegroundColor, NSColor.Blue, range);
            attrString.AddAttribute(NSStringAttributeKey.UnderlineStyle, new NSNumber(1.0f), range);
            attrString.EndEditing();

            return attrString;
        }
    }


    public class NSButtonCommandBinding
    {
        public NSButtonCommandBinding(NSButton button, ICommand cmd, Func<object> c)
        {
            Button = button;
            Command = cmd;
            // A null factory becomes one that returns null, so CanExecute and Execute always have
            // a factory to call.
            GetBindingContext = c ?? (() => null);
        }

        public NSButton Button { get; set; }

        public ICommand Command { get; set; }

        /// <summary>
        /// Allow to return the correct binding context when evaluating Command.CanExecute/Execute
        /// </summary>
        public Func<object> GetBindingContext { get; set; }

        /// <summary>
        /// Subscribes first and then refreshes, so Enabled matches CanExecute from the start. Pair
        /// each Bind with one Unbind; binding twice adds the handlers twice.
        /// </summary>
        public void Bind()
        {
            Button.Activated += Button_Activated;

            Command.CanExecuteChanged += Command_CanExecuteChanged;
            Refresh();
        }

        /// <summary>
        /// Refresh the evaluation of the underlying command
        /// </summary>
        public void Refresh()
        {
            Command_CanExecuteChanged(Command, EventArgs.Empty);
        }

        public void Unbind()
        {
            // Leaves Button.Enabled as it was last set.
            Button.Activated -= Button_Activated;

            Command.CanExecuteChanged -= Command_CanExecuteChanged;
        }

        void Command_CanExecuteChanged(object sender, EventArgs e)
        {
            // Ignores the sender and asks the factory for a fresh binding context every time.
            Button.Enabled = Command.CanExecute(GetBindingContext());
        }

        void Button_Activated(object sender, EventArgs e)
        {
            // Checks CanExecute again with the same context object before Execute, so a click on a
            // button left enabled does nothing when the command can't run.
            var context = GetBindingContext();
            if (Command.CanExecute(context))
            {
                Command.Execute(context);
            }
        }
    }
}
