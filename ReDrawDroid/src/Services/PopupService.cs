/*
 * Shows modal alert dialogs on the current activity and returns the user's choice as a task. A
 * semaphore with a count of 1 queues callers, so only one dialog is open at a time. String content
 * becomes the message, while any other object is shown through a layout found by its type name and
 * bound to it. A TaskCompletionSource, completed by a button, by cancellation or by Hide, carries
 * the result back and releases the next caller.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Support.V7.App;
using Android.Views;
using Codon.UI.Data;
using ReDraw.Shared.Services;

namespace ReDraw.Droid.Services
{
    public class PopupService : IPopupService
    {
        /// <summary>
        /// Count 1 means the second ShowAsync waits in WaitAsync until the first has its result.
        /// </summary>
        private static SemaphoreSlim _semaphore;

        /// <summary>
        /// One applicator instance serves every popup layout this service inflates.
        /// </summary>
        private readonly XmlBindingApplicator bindingApplicator = new XmlBindingApplicator();
        private AlertDialog alert;
        private TaskCompletionSource<PopupResult> _taskCompletionSource;

        public bool IsNotificationHtmlCapable
        {
            get { return false; }
        }

        public PopupService()
        {
            _semaphore = new SemaphoreSlim(1);
        }

        /// <summary>
        /// One popup at a time: a second request waits until the open one is closed.
        /// </summary>
        public async Task<PopupResult> ShowAsync(object content, string title, string primaryButtonLabel, string secondaryButtonLabel = null, Func<bool> preventClosing = null)
        {
            await _semaphore.WaitAsync();

            // A new completion source per dialog, so Hide and the button handlers always complete
            // the open dialog's task.
            _taskCompletionSource = new TaskCompletionSource<PopupResult>();

            var alertBuilder = new AlertDialog.Builder(AndroidApp.Instance.CurrentActivity, Resource.Style.AlertDialogStyle);
            alert = alertBuilder.Create();
            alert.SetTitle(title);

            if (content != null)
            {
                if (content is string)
                {
                    alert.SetMessage(content.ToString());
                }
                else
                {
                    var inflater = AndroidApp.Instance.CurrentActivity.LayoutInflater;
                    var viewName = content.GetType().Name;
                    // The layout field name is the content's type name plus "Template", so content
                    // of type RatingPrompt needs Resource.Layout.RatingPromptTemplate; without
                    // such a field resourceField is null and the cast below throws.
                    var resourceField = typeof(Resource.Layout).GetField(viewName + "Template");
                    // The field is static, so the argument given to GetValue is ignored.
                    var resourceId = (int)resourceField.GetValue(0);
                    var view = inflater.Inflate(resourceId, null);
                    bindingApplicator.ApplyBindings(view, content, resourceId);
                    alert.SetView(view);
                }
            }

            // Button labels are shown in upper case, and a null primary label passes through as
            // null.
            alert.SetButton((int)DialogButtonType.Positive, primaryButtonLabel?.ToUpper(), (c, ev) =>
            {
                _taskCompletionSource.SetResult(PopupResult.Primary);
            });

            // Without a secondary label the dialog has only the positive button.
            if (secondaryButtonLabel != null)
            {
                alert.SetButton((int)DialogButtonType.Negative, secondaryButtonLabel.ToUpper(), (c, ev) =>
                {
                    _taskCompletionSource.SetResult(PopupResult.Secondary);
                });
            }

            // Back press or a touch outside the dialog cancels it and yields Cancelled.
            alert.CancelEvent += (sender, args) =>
            {
                _taskCompletionSource.SetResult(PopupResult.Cancelled);
            };

            alert.Show();

            var result = await _taskCompletionSource.Task;
            // The semaphore is released only after a result exists, so the next queued popup opens
            // after this one is resolved.
            _semaphore.Release();
            return result;
        }

        public void Hide()
        {
            if (alert != null && alert.IsShowing)
            {
                alert.Dismiss();
                // Hide completes the task as Cancelled, which lets ShowAsync return and release
                // the semaphore.
                _taskCompletionSource.SetResult(PopupResult.Cancelled);
            }
        }

        public void ShowNotification(string text)
        {
            // Toasts bypass the semaphore and are shown on the application context for the short
            // duration.
            global::Android.Widget.Toast.MakeText(global::Android.App.Application.Context, text, global::Android.Widget.ToastLength.Short).Show();
        }
    }
}
