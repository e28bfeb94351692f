// Client forms of the Entity Framework base classes that the custom reporting service's entities derive from
// (the generated client names them; the reference file that held them is not in the tree).
namespace Galdevia.SBCC.WebClient.ServiceAgents.customReportingService {

    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EntityObject))]
    public abstract partial class StructuralObject : object, System.ComponentModel.INotifyPropertyChanged {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02")]
    public abstract partial class EntityObject : StructuralObject {
        private EntityKey entityKeyField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public EntityKey EntityKey {
            get { return this.entityKeyField; }
            set { this.entityKeyField = value; this.RaisePropertyChanged("EntityKey"); }
        }
    }
}
