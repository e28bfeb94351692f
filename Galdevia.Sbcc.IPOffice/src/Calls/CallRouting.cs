/*
 * Copies one call's routing details out of a CallRoutingInfo record into plain string, bool and
 * int fields, and exposes some of them through properties. The record is read only in the second
 * constructor. Each value is taken only when its getter returns non-null, and the group and short
 * code values must also have non-empty text. A skipped value leaves its field at the default:
 * null, false or 0. The parameterless constructor leaves every field at that default, so callers
 * can fill the public properties themselves.
 */
namespace Galdevia.Sbcc.Calls
{    
    public class CallRouting
    {
        private string _aaTarget;
        private string _firstGroupTarget;
        private string _lastGroupTarget;
        private string _firstUserTarget;
        private string _lastUserTarget;
        private string _firstShortCode;
        private string _firstShortCodeSource;
        private string _accountCode;
        private string _voicemailAnnotation;
        private string _voicemailSubject;
        private string _voicemailTopic;
        /// <summary>
        /// The constructor never sets this flag, so it stays false until CompletedAtVoicemail is
        /// assigned.
        /// </summary>
        private bool _completedAtVoicemail;
        private int _transferCount;
        private int _noAnswerCount;

        public string AccountCode
        {
            get { return _accountCode; }
            set { _accountCode = value; }
        }

        /// <summary>
        /// Falls back to the first group target when no last group target is held. For example,
        /// first "Sales" with last null or "" returns "Sales". When both are empty, the first one's
        /// null or empty value is returned.
        /// </summary>
        public string LastGroupTarget
        {
            get
            {
                if (string.IsNullOrEmpty(_lastGroupTarget))
                {
                    return _firstGroupTarget;
                }
                else
                {
                    return _lastGroupTarget;
                }
            }
            set { _lastGroupTarget = value; }
        }

        public string FirstGroupTarget
        {
            get { return _firstGroupTarget; }
            set { _firstGroupTarget = value; }
        }

        public string VoicemailAnnotation
        {
            get { return _voicemailAnnotation; }
            set { _voicemailAnnotation = value; }
        }

        public string VoicemailSubject
        {
            get { return _voicemailSubject; }
            set { _voicemailSubject = value; }
        }

        public string VoicemailTopic
        {
            get { return _voicemailTopic; }
            set { _voicemailTopic = value; }
        }

        public bool CompletedAtVoicemail
        {
            get { return _completedAtVoicemail; }
            set { _completedAtVoicemail = value; }
        }    
    
        public CallRouting()
        {

        }

        /// <summary>
        /// A null callinfo yields the same all-default object as the parameterless constructor.
        /// </summary>
        public CallRouting(data.objects.CallRoutingInfo callinfo)
        {
            if (callinfo != null)
            {
                // The null check is made on getFirstAATarget, but the stored text comes from
                // getFirstAATargetText.
                if (callinfo.getFirstAATarget() != null)
                {
                    _aaTarget = callinfo.getFirstAATargetText();
                }

                if (callinfo.getFirstGroupTarget() != null)
                {
                    if (!string.IsNullOrEmpty(callinfo.getFirstGroupTarget().ToString()))
                    {
                        _firstGroupTarget = callinfo.getFirstGroupTarget().ToString();
                    }
                }

                if (callinfo.getLastGroupTarget() != null)
                {
                    if (!string.IsNullOrEmpty(callinfo.getLastGroupTarget().ToString()))
                    {
                        _lastGroupTarget = callinfo.getLastGroupTarget().ToString();
                    }
                }

                // This step runs after the last group step, so a non-empty source group target
                // replaces the last group target. With last "Support" and source "Sales",
                // _lastGroupTarget ends as "Sales". An empty source leaves the earlier value in
                // place.
                if (callinfo.getSourceGroupTarget() != null)
                {
                    if (!string.IsNullOrEmpty(callinfo.getSourceGroupTarget().ToString()))
                    {
                        _lastGroupTarget = callinfo.getSourceGroupTarget().ToString();
                    }
                }

                if (callinfo.getFirstShortcodeFeature() != null)
                {
                    if (!string.IsNullOrEmpty(callinfo.getFirstShortcodeFeature().ToString()))
                    {
                        _firstShortCode = callinfo.getFirstShortcodeFeature().ToString();
                    }
                }

                if (callinfo.getFirstShortcodeSource() != null)
                {
                    if (!string.IsNullOrEmpty(callinfo.getFirstShortcodeSource().ToString()))
                    {
                        _firstShortCodeSource = callinfo.getFirstShortcodeSource().ToString();
                    }
                }

                if (callinfo.getFirstUserTarget() != null)
                {
                    _firstUserTarget = callinfo.getFirstUserTargetText();                    
                }

                // The user, account code and voicemail marker values are stored without the
                // empty-text check used for groups and short codes. An empty string from ToString
                // is therefore kept as it is.
                if (callinfo.getLastUserTarget() != null)
                {
                    _lastUserTarget = callinfo.getLastUserTarget().ToString();                    
                }

                if (callinfo.getLastAccountCode() != null)
                {
                    _accountCode = callinfo.getLastAccountCode().ToString();                    
                }

                if (callinfo.getLastVMMarkerAnnot() != null)
                {
                    _voicemailAnnotation = callinfo.getLastVMMarkerAnnot().ToString();
                }

                if (callinfo.getLastVMMarkerSubject() != null)
                {
                    _voicemailSubject = callinfo.getLastVMMarkerSubject().ToString();
                }

                if (callinfo.getLastVMMarkerTopic() != null)
                {
                    _voicemailTopic = callinfo.getLastVMMarkerTopic().ToString();
                }

                // Each count is read through getIntValue on its wrapper object. A null wrapper
                // leaves the count at 0, which looks the same as a recorded zero.
                if (callinfo.transferCount != null)
                {
                    _transferCount = callinfo.transferCount.getIntValue();
                }

                if (callinfo.noAnswerCount != null)
                {
                    _noAnswerCount = callinfo.noAnswerCount.getIntValue();
                }
            }
        }
    }
}
