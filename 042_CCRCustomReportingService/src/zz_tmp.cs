namespace Microsoft.Web.Services3 { class PolicyAttribute : System.Attribute { public PolicyAttribute(string s){} } }
