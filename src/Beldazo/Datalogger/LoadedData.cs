using System;
using System.Collections.Generic;
using System.ComponentModel;

using NLog;
using Beldazo.Helpers;

namespace Beldazo.Datalogger
{
  /// <summary>
  /// This class contains the datalogger data read from the device. 
  /// It will be filled and modified by the GUI
  /// </summary>
  public class LoadedData : INotifyPropertyChanged
  {
    private static Logger clLog = LogManager.GetCurrentClassLogger();

    #region INotifyPropertyChanged Members

    public event PropertyChangedEventHandler PropertyChanged;

    private void NotifyPropertyChanged(String spezPropertyName)
    {
      // Without subscribers nothing is raised or logged.
      if (PropertyChanged != null)
      {
        clLog.Debug("NotifyPropertyChanged called for {0}.{1}", this.GetType().Name, spezPropertyName);
        PropertyChanged(this, new PropertyChangedEventArgs(spezPropertyName));
      }
    }

    #endregion

    private List<DataloggerValue> data = new List<DataloggerValue>();
    /// <summary>
    /// The list is handed out directly, so adding or removing values raises no PropertyChanged.
    /// </summary>
    public List<DataloggerValue> Data
    {
      get { return data; }
    }

    private ClassExtraOptions viewOptions = new ClassExtraOptions();
    public ClassExtraOptions ViewOptions
    {
      get
      {
        return viewOptions;
      }
    }

    private bool showExtraOptions;
    /// <summary>
    /// Indicates, if the extra options should be displayed
    /// Setting the value will notify that property is changed
    /// </summary>
    public bool ShowExtraOptions
    {
      get
      {
        return showExtraOptions;
      }
      set
      {
        // Notifies only on a real change, so setting the same value again does not trigger a
        // redraw.
        if (value != showExtraOptions)
        {
          showExtraOptions = value;
          clLog.Debug("Call NotifyPropertyChanged  for ShowExtraOptions");
          NotifyPropertyChanged("ShowExtraOptions");
        }
      }
    }

    private bool useListLayout;
    /// <summary>
    /// Indicates, if the list layout should be used (instead of tableLayout)
    /// </summary>
    public bool UseListLayout
    {
      get
      {
        return useListLayout;
      }
      set
      {
        if (value != useListLayout)
        {
          useListLayout = value;
          clLog.Debug("Call NotifyPropertyChanged  for ShowExtraOptions");
          NotifyPropertyChanged("UseListLayout");
        }
      }
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public LoadedData()
    {
      // ViewOptions has no setter, so this subscription stays attached to the same object for the
      // lifetime of this instance.
      viewOptions.PropertyChanged += new PropertyChangedEventHandler(viewOptions_PropertyChanged);
    }

    void viewOptions_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // This forwards bubbles up the property changed events for the child object
      
      clLog.Debug("Try to call NotifyPropertyChanged for {0}.{1}",this.GetType().Name, e.PropertyName);
      // The child's property name is passed on unchanged, so listeners see ViewOptions property
      // names as if this object owned them.
      NotifyPropertyChanged(e.PropertyName);
    }


  }






}
