// ParserErrorHandler(sender, args): the end-request handler that BasePage.RenderClientParseHandler's start-up script adds
// to the PageRequestManager (called from WebMaster, MobileMaster, Logon, MobileLogon, ReportPending, GraphViewer,
// RealtimeWallboard, MobileBrowserWarning, MobileForgotPassword; their markup loads this file). An async postback whose
// answer could not be parsed (PageRequestManagerParserErrorException) is marked handled and the page is loaded again.
function ParserErrorHandler(sender, args) {
  if (args.get_error() && args.get_error().name == "Sys.WebForms.PageRequestManagerParserErrorException") {
    args.set_errorHandled(true);
    window.location.href = window.location.href;
  }
}
