/*
 * Groups several IEvent types under one outer class. FirstStartEvent carries a SplitTestGroup,
 * three nested classes carry no data and are told apart only by type, and PaySelectedFromEditor
 * holds two payment strings.
 */
using SplitTesting;
using Analytics;

namespace Analytics.Events.FVC.SplitTests
{
    public class OpenFilesInPlayerEvents
    {
        public class FirstStartEvent : IEvent
        {
            public FirstStartEvent(SplitTestGroup group)
            {
                Group = group;
            }

            public SplitTestGroup Group { get; }
        }

        public class ShowConversionCompleteNotificationEvent : IEvent
        {
        }

        public class ShowEditor : IEvent
        {
        }

        public class ClickRemoveLogo : IEvent
        {
        }

        public class PaySelectedFromEditor : IEvent
        {
            /// <summary>
            /// Both strings are stored exactly as passed, with no null or empty check, and cannot
            /// change after construction.
            /// </summary>
            public PaySelectedFromEditor(string paymentInformation, string paymentSystem)
            {
                PaymentInformation = paymentInformation;
                PaymentSystem = paymentSystem;
            }

            public string PaymentInformation { get; }
            public string PaymentSystem { get; }
        }
    }
}
