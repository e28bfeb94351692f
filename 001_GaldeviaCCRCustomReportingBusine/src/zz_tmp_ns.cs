namespace Galdevia.CCR.CustomReporting.Contracts { class TmpX {} } namespace Galdevia.CCR.CustomReporting.Translations { class TmpY {} }
