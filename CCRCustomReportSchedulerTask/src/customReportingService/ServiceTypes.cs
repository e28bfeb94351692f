// The client channel interface and the StructuralObject base that the generated client below (Reference*.cs)
// uses but did not bring along. Its data types (StandardParameters, CustomReportingSystem, CustomReportingVoicemail,
// EntityKey, EntityKeyMember) are the ones of 039's client of the same service (customReportingService/Reference.cs).
namespace CCRCustomReportSchedulerTask.customReportingService {

    public interface CustomReportingSoapChannel : CustomReportingSoap, System.ServiceModel.IClientChannel {
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EntityObject))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02")]
    public abstract partial class StructuralObject : System.ComponentModel.INotifyPropertyChanged {

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
