/*
 * Runs a dialog window where the user picks a historical period (start and end date plus a time of
 * day for each) and two options, to ignore duplicates and to clear pins. On its first display,
 * ShowWindow localizes the window, sets the culture on the pickers, restores the saved start date
 * and options from isolated storage, and fills in default times. It attaches range-guarding
 * handlers to the time controls and shows the window only while the shared DialogWindow.DialogOpen
 * flag is clear. On close, window_Hidden releases that flag, saves the settings and detaches the
 * handlers. ButtonOK_Click checks the range and raises HistoricalSettingsCompleted with an
 * immutable argument object.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using System.Globalization;
using Telerik.Windows.Controls;
using Galdevia.SBCC.Foundation;
using Galdevia.SBCC.CallMapping.BusinessLogic;



namespace CallMappingApplication
{
   public partial class HistoricalSettings : RadWindow
   {
      private bool m_initialDisplay = true; // indicates if this is the first time displaying the window
      /// <summary>
      /// The same name is used for both loading and saving the settings string, so they must stay
      /// identical.
      /// </summary>
      private const string SETTINGS_FILENAME = "HistoricalSettings.txt";


      public HistoricalSettings ( ) : base ( )
      {
         InitializeComponent ( );

         // Both frames get the application resource "ConfigurationItem"; the as cast yields null
         // if that resource is not a Style.
         DateTimeFrame.Style =
         PinSettingsFrame.Style = Application.Current.Resources["ConfigurationItem"] as Style;
      }



      public void ShowWindow ( CultureInfo culture )
      {
         if ( this.m_initialDisplay )
         {
            // window title
            window.Header = LocalizationHelper.GetStringResource ( "CALLMAPPING_WINDOW_1" );

            // localized UI elements
            this.SetupLocalizedUI ( );

            this.TimePickerStart.Culture =
            this.TimePickerEnd.Culture =
            this.StartDate.Culture =
            this.EndDate.Culture = culture;

            // The prefix must match the one used when saving, or the saved settings will not be
            // found.
            IsolatedStoragePersister persister = new IsolatedStoragePersister ( "CCRCallMappingApplication_" );
            String str = persister.Load ( SETTINGS_FILENAME );
            if ( ( str != null ) && ( str.Length > 0 ) )
            {
               // The saved text has the form date;ignoreDuplicates;clearPins, with the date
               // written in the invariant culture. A string with no separator is read as a date
               // alone, and a string with only one separator sets the date and the
               // ignore-duplicates box only.
               int pos = str.IndexOf ( ";" );
               if ( pos != -1 )
               {
                  this.StartDate.SelectedDate = DateTime.Parse ( str.Substring ( 0, pos ), CultureInfo.InvariantCulture );
                  str = str.Substring ( pos + 1 );
                  pos = str.IndexOf ( ";" );
                  if ( pos != -1 )
                  {
                     this.CheckBoxIgnoreDuplicates.IsChecked = Boolean.Parse ( str.Substring ( 0, pos ) );
                     this.CheckBoxClearPins.IsChecked = Boolean.Parse ( str.Substring ( pos + 1 ) );
                  }
                  else
                  {
                     this.CheckBoxIgnoreDuplicates.IsChecked = Boolean.Parse ( str );
                  }
               }
               else
               {
                  this.StartDate.SelectedDate = Convert.ToDateTime ( str, CultureInfo.InvariantCulture );
               }
            }
            else
            {            
               // Without saved settings, the start date defaults to yesterday and the end date
               // (set below) to today.
               this.StartDate.SelectedDate = DateTime.Today.AddDays ( -1.0 );
            }
            // Every first display resets the times to 09:00 and 17:00 today, whatever was saved.
            // The list controls then take the same values.
            this.TimePickerStart.Value = DateTime.Today.AddHours ( 9.0 );
            this.TimePickerEnd.Value = DateTime.Today.AddHours ( 17.0 );
            this.EndDate.SelectedDate = DateTime.Today;
            this.ListStartTime.Value = this.TimePickerStart.Value;
            this.ListEndTime.Value = this.TimePickerEnd.Value;
				// The flag is per instance, so culture, localization and saved settings apply only
				// on the first display of each instance. Later calls skip this
				// block and keep whatever state the controls already hold.
				this.m_initialDisplay = false;
         }

         // These handlers are attached on every call, even when the window is not shown. They are
         // detached only in window_Hidden.
         this.ListStartTime.ValueChanging += new RoutedPropertyChangingEventHandler<Nullable<DateTime>>(ListStartTime_ValueChanging);
         this.ListEndTime.ValueChanging   += new RoutedPropertyChangingEventHandler<Nullable<DateTime>>(ListEndTime_ValueChanging);
         this.ListStartTime.MouseWheel += new MouseWheelEventHandler(ListStartTime_MouseWheel);
         this.ListEndTime.MouseWheel   += new MouseWheelEventHandler(ListEndTime_MouseWheel);

         // DialogWindow.DialogOpen is a flag shared across dialogs, so only one can be open at a
         // time. If it is already set, this window is not shown.
         if ( !DialogWindow.DialogOpen )
         {
            DialogWindow.DialogOpen = true;
            this.window.Show ( );
            // Removing before adding keeps exactly one Closed subscription, however often the
            // window is shown.
            this.window.Closed -= new EventHandler<WindowClosedEventArgs> ( window_Hidden );
            this.window.Closed += new EventHandler<WindowClosedEventArgs> ( window_Hidden );
         }
      }



      void window_Hidden ( object sender, WindowClosedEventArgs e )
      {
         // The handler unsubscribes itself, so each Show pairs with exactly one close callback.
         this.window.Closed -= new EventHandler<WindowClosedEventArgs> ( window_Hidden );

         if ( DialogWindow.DialogOpen )
            DialogWindow.DialogOpen = false;

         // persist settings
         if ( this.StartDate.SelectedDate != null )
         {
            IsolatedStoragePersister persister = new IsolatedStoragePersister ( "CCRCallMappingApplication_" );
            persister.Save ( SETTINGS_FILENAME, this.StartDate.SelectedDate.Value.ToString ( CultureInfo.InvariantCulture ) + ";" + this.CheckBoxIgnoreDuplicates.IsChecked.ToString() + ";" + this.CheckBoxClearPins.IsChecked.ToString ( ) );
         }

         this.ListStartTime.ValueChanging -= new RoutedPropertyChangingEventHandler<Nullable<DateTime>> ( ListStartTime_ValueChanging );
         this.ListEndTime.ValueChanging   -= new RoutedPropertyChangingEventHandler<Nullable<DateTime>> ( ListEndTime_ValueChanging );
         this.ListStartTime.MouseWheel    -= new MouseWheelEventHandler ( ListStartTime_MouseWheel );
         this.ListEndTime.MouseWheel      -= new MouseWheelEventHandler ( ListEndTime_MouseWheel );
      }



      private void ButtonOK_Click ( object sender, RoutedEventArgs e )
      {
         // If any value is null, the click does nothing and shows no message.
         if ( 
               ( this.TimePickerStart.Value != null ) &&
               ( this.TimePickerEnd.Value != null ) &&
               ( this.StartDate.SelectedDate != null ) &&
               ( this.EndDate.SelectedDate != null ) &&
               ( this.CheckBoxIgnoreDuplicates.IsChecked != null ) &&
               ( this.CheckBoxClearPins.IsChecked != null ) )
         {
            // correctly combine dates and time together (DateTimePicker fails)
            TimeSpan timestart = this.TimePickerStart.Value.Value.TimeOfDay;
            TimeSpan timeend = this.TimePickerEnd.Value.Value.TimeOfDay;
            // The picker supplies only the time of day, which is added to the selected date. For
            // example, a start date at midnight plus 09:00 gives 09:00 on that day.
            DateTime timestampStart = (DateTime)this.StartDate.SelectedDate + timestart;
            DateTime timestampEnd = (DateTime)this.EndDate.SelectedDate + timeend;

            // The comparison is strict, so a start equal to the end is rejected with the alert.
            if ( timestampStart < timestampEnd )
            {
               HistoricalSettings.HistoricalSettingsEventsArg args = 
                  new HistoricalSettings.HistoricalSettingsEventsArg ( 
                                                      timestampStart, 
                                                      timestampEnd, 
                                                      (bool)this.CheckBoxIgnoreDuplicates.IsChecked,
                                                      (bool)this.CheckBoxClearPins.IsChecked );
               
               // Subscribers receive the settings before the window closes. Closing then triggers
               // window_Hidden, which saves them.
               this.RaiseHistoricalSettingsCompletedEvent ( args );
               this.window.Close ( );  
               return;
            }
            else 
            {
               // The error text is wrapped at a fixed 400-pixel width inside an alert box.
               TextBlock info = new TextBlock ( ) { Text = LocalizationHelper.GetStringResource ( "CALLMAPPING_ERROR_1" ), TextWrapping = TextWrapping.Wrap, Width = 400 };
               DialogParameters errorParam = new DialogParameters ( );
               errorParam.Header = "IPOCCR Customer Mapping Application: " + LocalizationHelper.GetStringResource ( "CALLMAPPING_WINDOW_1" );
               errorParam.Content = info;
               RadWindow.Alert ( errorParam );
            }
         }
      }



      private void ButtonCancel_Click ( object sender, RoutedEventArgs e )
      {
         this.window.Close ( );
      }



      private void StartDate_SelectionChanged ( object sender, Telerik.Windows.Controls.SelectionChangedEventArgs e )
      {
         // This only acts when one date replaces another, not on a first selection or a clear. A
         // new start date after the end date is reverted to the previous one, which raises this
         // event once more with the items swapped.
         if ( ( e.AddedItems.Count > 0 ) && ( e.RemovedItems.Count > 0 ) )
         {
            DateTime dt = (DateTime)e.AddedItems[0];
            if ( ( this.EndDate.SelectedDate != null ) && ( dt > (DateTime)this.EndDate.SelectedDate ) )
               this.StartDate.SelectedDate = (DateTime)e.RemovedItems[0];
         }
      }



      private void EndDate_SelectionChanged ( object sender, Telerik.Windows.Controls.SelectionChangedEventArgs e )
      {
         // This mirrors the start-date check: a new end date earlier than the start date is put
         // back to the previous value.
         if ( ( e.AddedItems.Count > 0 ) && ( e.RemovedItems.Count > 0 ) )
         {
            DateTime dt = (DateTime)e.AddedItems[0];
            if ( ( this.StartDate.SelectedDate != null ) && ( dt < (DateTime)this.StartDate.SelectedDate ) )
               this.EndDate.SelectedDate = (DateTime)e.RemovedItems[0];
         }
      }



      void ListStartTime_ValueChanging ( object sender, RoutedPropertyChangingEventArgs<Nullable<DateTime>> e )
      {
         // The new start time is compared with the end time picker, not with the end list control.
         // It is cancelled only when both dates are equal, which includes both being unset; across
         // different days any time of day is allowed.
         if ( ( e.NewValue != null ) && ( this.TimePickerEnd.Value != null ) )
         {
            TimeSpan timeEnd = this.TimePickerEnd.Value.Value.TimeOfDay;
            if ( e.NewValue.Value.TimeOfDay >= timeEnd )
            {
               if ( this.StartDate.SelectedDate.Equals ( this.EndDate.SelectedDate ) )
               {
                  e.Cancel = true;
               }
            }
         }
      }



      void ListEndTime_ValueChanging ( object sender, RoutedPropertyChangingEventArgs<Nullable<DateTime>> e )
      {
         // This is symmetric to the start check: an end time at or before the start time is
         // refused only when the start and end dates are equal.
         if ( ( e.NewValue != null ) && ( this.TimePickerStart.Value != null ) )
         {
            TimeSpan timeStart = this.TimePickerStart.Value.Value.TimeOfDay;
            if ( e.NewValue.Value.TimeOfDay <= timeStart )
            {
               if ( this.StartDate.SelectedDate.Equals ( this.EndDate.SelectedDate ) )
               {
                  e.Cancel = true;
               }
            }
         }
      }



      private void ListStartTime_MouseWheel ( object sender, MouseWheelEventArgs e )
      {
         // The wheel steps the start time by the picker's popup interval, forward when Delta is
         // positive and back otherwise, including zero. For example, with a 30-minute interval,
         // 09:00 becomes 09:30. The new value still passes through ListStartTime_ValueChanging,
         // which may cancel it.
         if ( this.TimePickerStart.Value != null )
         {
            DateTime dt = this.TimePickerStart.Value.Value;
            if ( e.Delta > 0 )
            {
               dt = dt.Add ( TimeSpan.FromMinutes ( (double)this.TimePickerStart.PopupMinutesInterval ) );
            }
            else
            {
               dt = dt.Add ( TimeSpan.FromMinutes ( -(double)this.TimePickerStart.PopupMinutesInterval ) );
            }
            this.ListStartTime.Value = dt;
         }
      }



      private void ListEndTime_MouseWheel ( object sender, MouseWheelEventArgs e )
      {
         // This steps the end time like the start handler does, reading the end picker and writing
         // the end list control.
         if ( this.TimePickerEnd.Value != null )
         {
            DateTime dt = this.TimePickerEnd.Value.Value;
            if ( e.Delta > 0 )
            {
               dt = dt.Add ( TimeSpan.FromMinutes ( (double)this.TimePickerStart.PopupMinutesInterval ) );  // we want the 2 timepickers to use the same intervals
            }
            else
            {
               dt = dt.Add ( TimeSpan.FromMinutes ( -(double)this.TimePickerStart.PopupMinutesInterval ) );
            }
            this.ListEndTime.Value = dt;
         }
      }



      // events
      public delegate void HistoricalSettingsEventHandler ( object sender, HistoricalSettingsEventsArg e );
      public event HistoricalSettingsEventHandler HistoricalSettingsCompleted;
      private void RaiseHistoricalSettingsCompletedEvent ( HistoricalSettingsEventsArg e )
      {
         // With no subscribers, OK still closes the window but nothing receives the chosen range.
         if ( this.HistoricalSettingsCompleted != null )
         {
            this.HistoricalSettingsCompleted ( this, e );
         }
      }

      /// <summary>
      /// An immutable carrier for the chosen range: the readonly fields are set once in the
      /// constructor and exposed only through getters.
      /// </summary>
      public class HistoricalSettingsEventsArg : System.EventArgs
      {
         private readonly DateTime m_startDate;
         private readonly DateTime m_endDate;
         private readonly bool m_ignoreDuplicates;
         private readonly bool m_clearPins;

         /// <summary>
         /// The constructor stores the values as given. ButtonOK_Click only creates it after
         /// checking that the start is before the end.
         /// </summary>
         public HistoricalSettingsEventsArg ( DateTime startDate, DateTime endDate, bool ignoreDuplicates, bool clearPins ) : base ( )
         {
            m_startDate = startDate;
            m_endDate = endDate;
            m_ignoreDuplicates = ignoreDuplicates;
            m_clearPins = clearPins;
         }

         public DateTime StartDate       { get { return m_startDate; } }
         public DateTime EndDate         { get { return m_endDate; } }
         public bool     IgnoreDuplicates { get { return m_ignoreDuplicates; } }
         public bool     ClearPins       { get { return m_clearPins; } }
      } // class HistoricalSettingsEventsArg



      #region localization

      /// <summary>
      /// Localizes all visible UI elements
      /// </summary>
      private void SetupLocalizedUI ( )
      {
				#region DateTimeFrame
				// Each label's text comes from a string resource looked up by key.
				DateTimeFrame.Text = LocalizationHelper.GetStringResource ( "CALLMAPPING_HEADER_2" );
				LabelStartDate.Text = LocalizationHelper.GetStringResource ( "CALLMAPPING_LABEL_5" );
				LabelEndDate.Text = LocalizationHelper.GetStringResource ( "CALLMAPPING_LABEL_6" );
				LabelStartTime.Text = LocalizationHelper.GetStringResource ( "CALLMAPPING_LABEL_7" );
				// The start and end time labels share one resource key, so they always show the
				// same text.
				LabelEndTime.Text = LocalizationHelper.GetStringResource ( "CALLMAPPING_LABEL_7" );
				LabelIgnoreDuplicates.Text = LocalizationHelper.GetStringResource ( "CALLMAPPING_LABEL_8" );
				#endregion DateTimeFrame
				#region PinSettingsFrame
				PinSettingsFrame.Text = LocalizationHelper.GetStringResource ( "CALLMAPPING_HEADER_4" );
				LabelClearPins.Text = LocalizationHelper.GetStringResource ( "CALLMAPPING_LABEL_11" );
				#endregion PinSettingsFrame

				// The OK and Cancel button captions are localized through their inner text blocks.
				LabelOK.Text = LocalizationHelper.GetStringResource ( "CALLMAPPING_LABEL_1" );
				LabelCancel.Text = LocalizationHelper.GetStringResource ( "CALLMAPPING_LABEL_2" );
      }

      #endregion localization

   } // class HistoricalSettings
} // namespace CallMappingApplication
