/*
 * Offers two one-time in-app products and runs each purchase through the billing plugin's shared
 * CrossInAppBilling.Current instance. OnCreate registers the activity with the current-activity
 * plugin before any click handler exists. It then wires two layout rows to the purchase methods
 * and two others to an informational toast. Each purchase method connects, buys, reports the
 * outcome with a toast and disconnects in its finally block. OnActivityResult reports the result
 * of any activity returning to this one, and OnDestroy disposes the shared billing instance.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Support.V7.App;
using Android.Widget;

using Plugin.InAppBilling;
using Plugin.InAppBilling.Abstractions;
using Android.Runtime;
using Android.Text;
using PurchaseError = Plugin.XFInAppBilling.PurchaseError;

namespace LorreNo
{

    [Activity(Label = "@string/miderixShop", Theme = "@style/AppCompatThemeYes", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ShopActivity : AppCompatActivity, ITextWatcher, View.IOnClickListener
    {
        public static IMenu mOptionsMenu1;
        ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
        ISharedPreferences UnitsPreferences = Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);
        protected override void OnResume()
        {
            base.OnResume();


            // The cancel button's handler is attached here, after OnCreate has set the layout, and
            // ends the activity.
            Button btnInitNo = FindViewById<Button>(Resource.Id.btnInitNo);
            btnInitNo.Click += (o, e) =>
            {

                this.Finish();// do any action that you want on Cancel Click


            };

        }
        public override void OnBackPressed()
        {

            base.OnBackPressed();
            this.Finish();

        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);


            // Registers this activity with the current-activity plugin. Code that reads
            // CrossCurrentActivity.Current.Activity, as the billing plugin does on Android, then
            // finds this one to start its purchase flow from.
            Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity = this;

            SetContentView(Resource.Layout.Shop);


            // Create your application here

            LinearLayout lineAds = FindViewById<LinearLayout>(Resource.Id.lineAds);
            LinearLayout lineSave = FindViewById<LinearLayout>(Resource.Id.lineSave);
            LinearLayout lineAds1 = FindViewById<LinearLayout>(Resource.Id.lineAds1);
            LinearLayout lineSave1 = FindViewById<LinearLayout>(Resource.Id.lineSave1);


            BillingService billingService = new BillingService();


            // The handlers are async lambdas, so the click returns at the first await and the
            // purchase goes on in the background. Continuations resume on the UI context, where
            // the toasts are shown.
            lineAds.Click += async (o, e) =>
            {
                await InAppBilingAdsAsync();
            };



            lineSave.Click += async (o, e) =>
            {
                await InAppBilingSaveAsync();
            };



            // These two rows only show the buyit message and start no purchase.
            lineAds1.Click += async (o, e) =>
            {


                var toast = Toast.MakeText(this, this.Resources.GetString(Resource.String.buyit), ToastLength.Long);
                toast.Show();

            };

            lineSave1.Click += async (o, e) =>
            {

                var toast = Toast.MakeText(this, this.Resources.GetString(Resource.String.buyit), ToastLength.Long);
                toast.Show();

            };

        }
        /// <summary>
        /// Buys the product whose id is set below. It connects, attempts the purchase, tries once
        /// more if the plugin returns null, and toasts success or failure. Every path, including
        /// the returns inside try and catch, passes through finally, so DisconnectAsync runs once
        /// per call.
        /// </summary>
        async Task InAppBilingAdsAsync()
        {

            try
            {
                // connect to billing service
                string productId = "miderix_rw_no_ads";


                var connected = await CrossInAppBilling.Current.ConnectAsync(ItemType.InAppPurchase);


                // check if successfully connected to billing service
                if (!connected)
                {

                    //if not connected
                    var toast1 = Toast.MakeText(global::Android.App.Application.Context, Resource.String.InternetAccess, ToastLength.Long);
                    toast1.Show();


                }

                // then purchase the product
                var purchase = await CrossInAppBilling.Current.PurchaseAsync(productId, ItemType.InAppPurchase, "apppayload");


                // check if we successfully purchased a product
                if (purchase == null)
                {

                    // A null result triggers one second purchase attempt, whose result then decides
                    // as the first one's does.
                    purchase = await CrossInAppBilling.Current.PurchaseAsync(productId, ItemType.InAppPurchase, "apppayload");
                }

                // Worked case: if the first attempt is null and the second returns a purchase, the
                // success toast shows. If both are null, the purchasefail toast shows and the
                // method returns, with the disconnect still run by finally.
                if (purchase == null)
                {
                    var toast3 = Toast.MakeText(global::Android.App.Application.Context, Resource.String.purchasefail, ToastLength.Long);
                    toast3.Show();


                    return;
                }

                else
                {
                    var toast = Toast.MakeText(global::Android.App.Application.Context, Resource.String.purchasesuccessful, ToastLength.Long);
                    toast.Show();

                }

            }
            catch (global::Plugin.XFInAppBilling.InAppBillingPurchaseException ex)
            {
                // The purchase error is mapped to a short text in message. The switch has no
                // default, so an error value not listed leaves message empty.
                string message = string.Empty;

                switch (ex.PurchaseError)
                {
                    case PurchaseError.BillingUnavailable:

                        message = "BillingUnavailable";
                        break;

                    case PurchaseError.DeveloperError:

                        message = "DeveloperError";
                        break;

                    case PurchaseError.ItemUnavailable:

                        message = "ItemUnavailable";
                        break;
                    case PurchaseError.GeneralError:

                        message = "GeneralError";
                        break;
                    case PurchaseError.UserCancelled:

                        message = "UserCancelled.";
                        break;
                    case PurchaseError.AppStoreUnavailable:

                        message = "AppStoreUnavailable.";
                        break;
                    case PurchaseError.PaymentNotAllowed:

                        message = "PaymentNotAllowed.";
                        break;
                    case PurchaseError.PaymentInvalid:

                        message = "PaymentInvalid";
                        break;
                    case PurchaseError.InvalidProduct:

                        message = "InvalidProduct";
                        break;
                    case PurchaseError.ProductRequestFailed:

                        message = "ProductRequestFailed";
                        break;
                    case PurchaseError.RestoreFailed:

                        message = "RestoreFailed";
                        break;

                    case PurchaseError.ServiceUnavailable:

                        message = "ServiceUnavailable";
                        break;

                }
                // Returning here still runs the finally block, so the connection is closed after a
                // purchase exception too.
                return;
            }

            catch (Java.Lang.Exception ex)
            {
                // Java exceptions get the generic failure toast. Exception types caught by neither
                // clause propagate to the awaiting click handler after finally has run.
                var toast3 = Toast.MakeText(global::Android.App.Application.Context, Resource.String.purchasefail, ToastLength.Long);
                toast3.Show();


            }


            finally
            {
                //if fails it will disconnect either way
                await CrossInAppBilling.Current.DisconnectAsync();
            }
        }
        /// <summary>
        /// Buys the second product with the same connect, purchase, toast and disconnect sequence
        /// as InAppBilingAdsAsync. Here a null purchase result fails at once, with no second
        /// attempt.
        /// </summary>
        async Task InAppBilingSaveAsync()
        {

            try
            {
                // connect to billing service
                string productId = "miderix_rw_cloud_services";

                var connected = await CrossInAppBilling.Current.ConnectAsync(ItemType.InAppPurchase);


                // check if successfully connected to billing service
                if (!connected)
                {

                    //if not connected
                    var toast = Toast.MakeText(global::Android.App.Application.Context, Resource.String.InternetAccess, ToastLength.Long);
                    toast.Show();

                }

                // then purchase the product
                var purchase = await CrossInAppBilling.Current.PurchaseAsync(productId, ItemType.InAppPurchase, "apppayload");


                // check if we successfully purchased a product
                if (purchase == null)
                {

                    // A null result means immediate failure: the purchasefail toast and a return,
                    // with the disconnect in finally still executed.
                    var toast3 = Toast.MakeText(global::Android.App.Application.Context, Resource.String.purchasefail, ToastLength.Long);
                    toast3.Show();


                    return;
                }

                else
                {
                    var toast = Toast.MakeText(global::Android.App.Application.Context, Resource.String.purchasesuccessful, ToastLength.Long);
                    toast.Show();

                }

            }
            catch (global::Plugin.XFInAppBilling.InAppBillingPurchaseException ex)
            {
                // Same mapping as in InAppBilingAdsAsync; an unlisted error leaves message empty.
                string message = string.Empty;

                switch (ex.PurchaseError)
                {
                    case PurchaseError.BillingUnavailable:

                        message = "BillingUnavailable";
                        break;

                    case PurchaseError.DeveloperError:

                        message = "DeveloperError";
                        break;

                    case PurchaseError.ItemUnavailable:

                        message = "ItemUnavailable";
                        break;
                    case PurchaseError.GeneralError:

                        message = "GeneralError";
                        break;
                    case PurchaseError.UserCancelled:

                        message = "UserCancelled.";
                        break;
                    case PurchaseError.AppStoreUnavailable:

                        message = "AppStoreUnavailable.";
                        break;
                    case PurchaseError.PaymentNotAllowed:

                        message = "PaymentNotAllowed.";
                        break;
                    case PurchaseError.PaymentInvalid:

                        message = "PaymentInvalid";
                        break;
                    case PurchaseError.InvalidProduct:

                        message = "InvalidProduct";
                        break;
                    case PurchaseError.ProductRequestFailed:

                        message = "ProductRequestFailed";
                        break;
                    case PurchaseError.RestoreFailed:

                        message = "RestoreFailed";
                        break;

                    case PurchaseError.ServiceUnavailable:

                        message = "ServiceUnavailable";
                        break;

                }
                return;
            }

            catch (Java.Lang.Exception ex)
            {
                // As in InAppBilingAdsAsync, only Java exceptions get this toast; other unlisted
                // exception types propagate after finally runs.
                var toast3 = Toast.MakeText(global::Android.App.Application.Context, Resource.String.purchasefail, ToastLength.Long);
                toast3.Show();


            }


            finally
            {
                //if fails it will disconnect either way
                await CrossInAppBilling.Current.DisconnectAsync();
            }

        }


        /// <summary>
        /// The ITextWatcher and IOnClickListener members below have empty bodies. They satisfy the
        /// interfaces the class declares and do nothing when called.
        /// </summary>
        public void AfterTextChanged(Android.Text.IEditable s)
        {

        }


        public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
        {

        }


        public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
        {

        }

        #region IOnClickListener implementation

        public void OnClick(View v)
        {

        }

        #endregion


        /// <summary>
        /// Reports the outcome of any activity that returns a result here. Result.Ok shows the
        /// success toast; anything else, including Canceled, starts a disconnect and shows the
        /// failure toast. The request code is not checked, so every returning request is treated
        /// alike.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if (resultCode == Result.Ok)
            {

                var toast = Toast.MakeText(global::Android.App.Application.Context, Resource.String.purchasesuccessful, ToastLength.Long);
                toast.Show();


            }
            else
            {

                // DisconnectAsync is not awaited, so the failure toast shows without waiting for
                // the disconnect to finish.
                Plugin.InAppBilling.CrossInAppBilling.Current.DisconnectAsync();

                var toast = Toast.MakeText(global::Android.App.Application.Context, Resource.String.purchasefail, ToastLength.Long);
                toast.Show();


            }

        }



        /// <summary>
        /// Disposes the billing plugin's shared instance once the shop is torn down, after the base
        /// call.
        /// </summary>
        protected override async void OnDestroy()
        {
            base.OnDestroy();
            CrossInAppBilling.Current.Dispose();
        }
    }
}
