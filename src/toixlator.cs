using UnityEngine;
using System.Runtime.InteropServices;

public class toixlator
{

    #if UNITY_IPHONE
    [DllImport("__Internal", EntryPoint = "subscribeUnityCallBackFunctions")]
    private static extern void subscribeUnityCallBackFunctionsNative(int callbackindex, string gameobjectname, string metholdname);
    #endif

    public static  void subscribeUnityCallBackFunctions(int callbackindex, string gameobjectname, string metholdname)
    {
        #if UNITY_IPHONE
        subscribeUnityCallBackFunctionsNative(callbackindex, gameobjectname, metholdname);
        #endif
    }

}
