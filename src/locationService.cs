/*
 * Runs as a started Android service that gathers the device's position and profile into static
 * fields on main and refreshes the geofence list. OnCreate, when checkInternet passes, picks an
 * enabled low-power provider, subscribes to its updates and seeds main from the last known fix
 * plus build, app version and Android ID values, with spaces stripped. When there is no provider,
 * no fix or no connection, it writes fixed country, city and coordinate strings instead.
 * OnLocationChanged then keeps main's numeric coordinates current, and OnDestroy unsubscribes.
 * Each OnStart reloads the geofence areas from the mobile service into
 * splashActivity.staticGeoFenceList and starts geoFencingService when any exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Android.OS;
using Android.Preferences;
using Android.Views;
using Android.Widget;
using Android.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Locations;
using Android.Content.Res;
using Android.Runtime;
using Microsoft.WindowsAzure.MobileServices;

namespace lorveNix
{
    //service to get user location
    [Service]
    public class locationService : Service, ILocationListener
    {
        //current location
        Location _currentLocation;

        //location manager
        LocationManager _locationManager;

        //provider
        string _locationProvider;

        //initialize location
        void InitializeLocationManager()
        {
            // _locationManager is set only here, so it stays null when OnCreate skips this call;
            // that is why OnDestroy checks it for null.
            _locationManager = (LocationManager)GetSystemService(LocationService);
            Criteria criteriaForLocationService = new Criteria
            {
                PowerRequirement = Power.Low,
            };
            // The true argument limits the result to providers that are currently enabled and
            // match the low-power criteria.
            IList<string> acceptableLocationProviders = _locationManager.GetProviders(criteriaForLocationService, true);

            if (acceptableLocationProviders.Any())
            {
                // When several providers qualify, the first one returned wins.
                _locationProvider = acceptableLocationProviders.First();
            }
            else
            {
                // With no match the provider name is empty. The calls that use it later in
                // OnCreate run inside a try whose empty catch absorbs any failure.
                _locationProvider = string.Empty;
            }
        }

        //on location changed
        public void OnLocationChanged(Location location)
        {
            checkInternet chkin = new checkInternet();
            // Without a connection this callback does nothing, so main keeps whatever coordinates
            // it already held.
            if (chkin.isInetPerfect(this, Android.Content.Context.ConnectivityService))
            {
                // A fix that arrives after its provider was turned off zeroes the coordinates
                // rather than storing the fix.
                if (_locationManager.IsProviderEnabled(_locationProvider))
                {
                    _currentLocation = location;

                    //check that location is not null
                    if (_currentLocation != null)
                    {
                        //assign lat/long
                        main._currentLatitude = _currentLocation.Latitude;
                        main._currentLongitude = _currentLocation.Longitude;
                    }
                    else
                    {
                        // 0.0 for both values is the shared no-position state that OnCreate also
                        // starts from.
                        main._currentLatitude = 0.0;
                        main._currentLongitude = 0.0;
                    }
                }
                else
                {
                    main._currentLatitude = 0.0;
                    main._currentLongitude = 0.0;
                }
            }
        }

        //on disable gps
        public void OnProviderDisabled(string provider)
        {
            
        }

        //on enable gps
        public void OnProviderEnabled(string provider)
        {
            
        }

        //on status change
        public void OnStatusChanged(string provider, Availability status, Bundle extras)
        {
            
        }

        //on bind
        public override IBinder OnBind(Intent intent)
        {
            // Returning null means clients cannot bind; the service only runs through
            // StartService.
            return null;
        }

        //on create
        public override void OnCreate()
        {
            base.OnCreate();
            checkInternet chkin = new checkInternet();
            if (chkin.isInetPerfect(this, Android.Content.Context.ConnectivityService))
            {
                // Coordinates are zeroed before anything can throw. If initialization fails, the
                // empty catch leaves main at 0.0 rather than a value from an earlier run.
                try
                {
                    //initialize location manager
                    main._currentLatitude = 0.0;
                    main._currentLongitude = 0.0;
                    InitializeLocationManager();

                    // Updates are requested with zero minimum time and distance, so every fix the
                    // provider reports reaches OnLocationChanged. The last known location is null
                    // when the provider has nothing cached, and that case falls through to the
                    // fixed values.
                    if (_locationManager.IsProviderEnabled(_locationProvider))
                    {
                        //request location updates
                        _locationManager.RequestLocationUpdates(_locationProvider, 0, 0, this);

                        //get last know location
                        _currentLocation = _locationManager.GetLastKnownLocation(_locationProvider);

                        //check that location is not null
                        if (_currentLocation != null)
                        {
                            //assign lat/long
                            main._currentLatitude = _currentLocation.Latitude;
                            main._currentLongitude = _currentLocation.Longitude;
                           
                            // calculateDistance is built with zeros only to reach getAddress.
                            // Country and city come from it; the rest come from Build, the package
                            // info and the secure Android ID setting.
                            calculateDistance newDist = new calculateDistance(0, 0);
                            main.userCountry = newDist.getAddress(this, "country");
                            main.userCity = newDist.getAddress(this, "city");
                            main.userPhoneMake = Android.OS.Build.Manufacturer;
                            main.userPhoneModel = Android.OS.Build.Model;
                            main.userPhoneName = Android.OS.Build.Device;
                            main.userPhoneAndroidVersion = Android.OS.Build.VERSION.Release;
                            // ToString formats with the current culture, so the string coordinates
                            // follow the device's number format.
                            main.userLatitude = main._currentLatitude.ToString();
                            main.userLongitude = main._currentLongitude.ToString();
                            main.userAppVersion = this.PackageManager.GetPackageInfo(this.PackageName, 0).VersionName;
                            // Every field is assigned before any space is removed. If a value is
                            // null, its Replace throws, the outer catch ends the method, and the
                            // remaining fields keep their raw values with spaces. For example, a
                            // model string "Ab Cd" ends up as "AbCd" only when the strips
                            // complete.
                            main.userUID = Android.Provider.Settings.Secure.GetString(this.ContentResolver, Android.Provider.Settings.Secure.AndroidId);
                            //remove blank spaces
                            main.userCountry = main.userCountry.Replace(" ", "");
                            main.userCity = main.userCity.Replace(" ", "");
                            main.userPhoneMake = main.userPhoneMake.Replace(" ", "");
                            main.userPhoneModel = main.userPhoneModel.Replace(" ", "");
                            main.userPhoneName = main.userPhoneName.Replace(" ", "");
                            main.userPhoneAndroidVersion = main.userPhoneAndroidVersion.Replace(" ", "");
                            main.userLatitude = main.userLatitude.Replace(" ", "");
                            main.userLongitude = main.userLongitude.Replace(" ", "");
                            main.userAppVersion = main.userAppVersion.Replace(" ", "");
                            main.userUID = main.userUID.Replace(" ", "");
                        }
                        else
                        {
                            // With no cached fix, the numeric coordinates stay 0.0 while the
                            // string coordinates, country and city get fixed values. The two
                            // coordinate pairs therefore disagree in this branch and in the two
                            // similar ones below.
                            main._currentLatitude = 0.0;
                            main._currentLongitude = 0.0;
                            main.userCountry = "Oman";
                            main.userCity = "Muscat";
                            main.userPhoneMake = Android.OS.Build.Manufacturer.Replace(" ", "");
                            main.userPhoneModel = Android.OS.Build.Model.Replace(" ", "");
                            main.userPhoneName = Android.OS.Build.Device.Replace(" ", "");
                            main.userPhoneAndroidVersion = Android.OS.Build.VERSION.Release.Replace(" ", "");
                            main.userLatitude = "11.9999";
                            main.userLongitude = "22.9999";
                            main.userAppVersion = this.PackageManager.GetPackageInfo(this.PackageName, 0).VersionName.Replace(" ", "");
                            main.userUID = Android.Provider.Settings.Secure.GetString(this.ContentResolver, Android.Provider.Settings.Secure.AndroidId).Replace(" ", "");
                        }

                    }
                    else
                    {
                        // The same fixed values are written when the chosen provider is disabled
                        // or the provider name is empty.
                        main._currentLatitude = 0.0;
                        main._currentLongitude = 0.0;
                        main.userCountry = "Oman";
                        main.userCity = "Muscat";
                        main.userPhoneMake = Android.OS.Build.Manufacturer.Replace(" ", "");
                        main.userPhoneModel = Android.OS.Build.Model.Replace(" ", "");
                        main.userPhoneName = Android.OS.Build.Device.Replace(" ", "");
                        main.userPhoneAndroidVersion = Android.OS.Build.VERSION.Release.Replace(" ", "");
                        main.userLatitude = "11.9999";
                        main.userLongitude = "22.9999";
                        main.userAppVersion = this.PackageManager.GetPackageInfo(this.PackageName, 0).VersionName.Replace(" ", "");
                        main.userUID = Android.Provider.Settings.Secure.GetString(this.ContentResolver, Android.Provider.Settings.Secure.AndroidId).Replace(" ", "");
                    }
                }
                catch
                {
                }
            }
            else
            {
                // Without a connection the same fixed values are written, but outside the try, so
                // an exception here propagates out of OnCreate.
                main._currentLatitude = 0.0;
                main._currentLongitude = 0.0;
                main.userCountry = "Oman";
                main.userCity = "Muscat";
                main.userPhoneMake = Android.OS.Build.Manufacturer.Replace(" ", "");
                main.userPhoneModel = Android.OS.Build.Model.Replace(" ", "");
                main.userPhoneName = Android.OS.Build.Device.Replace(" ", "");
                main.userPhoneAndroidVersion = Android.OS.Build.VERSION.Release.Replace(" ", "");
                main.userLatitude = "11.9999";
                main.userLongitude = "22.9999";
                main.userAppVersion = this.PackageManager.GetPackageInfo(this.PackageName, 0).VersionName.Replace(" ", "");
                main.userUID = Android.Provider.Settings.Secure.GetString(this.ContentResolver, Android.Provider.Settings.Secure.AndroidId).Replace(" ", "");
            }
        }

        //on start
        public override void OnStart(Android.Content.Intent intent, int startId)
        {
            //on start
            base.OnStart(intent, startId);
            //updategeofence areas
            try
            {
                    checkInternet chkin = new checkInternet();
                    // The list is refreshed on every start request, and only while connected;
                    // otherwise the previous static list is kept.
                    if (chkin.isInetPerfect(this, Android.Content.Context.ConnectivityService))
                    {
                        // updateGeoFenceList is async void, so OnStart returns before the download
                        // finishes. Failures after its first await are handled by its own catch,
                        // which this try cannot see.
                        updateGeoFenceList();
                    }
            }
            catch { }
        }

        //update geofence areas
        private async void updateGeoFenceList()
        {
            // Any failure, such as a network error, skips the assignment below and leaves
            // splashActivity.staticGeoFenceList as it was.
            try
            {
                //call azure db
                var notificationsGeoFenceList = await splashActivity.MobileService
                    .GetTable<T_MAS_GEOFENCE_AREAS>().ToListAsync();

                //create new list of geofence areas
                List<T_MAS_GEOFENCE_AREAS> newGeoFenceList = new List<T_MAS_GEOFENCE_AREAS>();

                //create new list
                foreach (var item in notificationsGeoFenceList)
                {
                    // Each row is copied field by field into a new object, and only these eight
                    // properties carry over to the shared list.
                    T_MAS_GEOFENCE_AREAS geoFenceArea = new T_MAS_GEOFENCE_AREAS();
                    geoFenceArea.areaID = item.areaID;
                    geoFenceArea.areaName = item.areaName;
                    geoFenceArea.loclat = item.loclat;
                    geoFenceArea.loclong = item.loclong;
                    geoFenceArea.radiusKMS = item.radiusKMS;
                    geoFenceArea.notifyTitle = item.notifyTitle;
                    geoFenceArea.notifyDesc = item.notifyDesc;
                    geoFenceArea.dealsCategory = item.dealsCategory;

                    //add to list
                    newGeoFenceList.Add(geoFenceArea);
                }

                //equate static list with new list
                splashActivity.staticGeoFenceList = newGeoFenceList;

                //start geofencing service if geofence areas count is more than
                if (splashActivity.staticGeoFenceList.Count() > 0)
                {
                    // The shared list is swapped in as a whole before geoFencingService is
                    // started, so the service sees the complete new list. With zero areas, this
                    // call starts nothing.
                    this.StartService(new Intent(this, typeof(geoFencingService)));
                }
            }
            catch { }
        }

        //on destory
        public override void OnDestroy()
        {
            base.OnDestroy();
            // _locationManager is null when OnCreate found no connection or failed before
            // initializing it. Otherwise the listener registration is removed so callbacks stop
            // after destruction.
            if (_locationManager != null)
            {
                _locationManager.RemoveUpdates(this);
            }
        }
    }
}
