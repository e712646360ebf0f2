/*
 * Declares a flat set of public delegate types at global scope that fix the callback signatures
 * other code uses to hand results back; nothing here invokes them. Most come in Failed/Success
 * pairs. The failure form usually takes no arguments or an int error code, and the success form
 * often carries a string payload such as data or a file path.
 */
using UnityEngine;

public delegate void delFacebookGetFriendsImageFailedCallBack();
public delegate void delFacebookGetFriendsImageSuccessCallBack(string filePath);
public delegate void delFacebookGetFriendsScoreFailedCallBack();
public delegate void delFacebookGetFriendsScoreSuccessCallBack(string data);
public delegate void delFacebookInviteFailedCallBack();
public delegate void delFacebookInviteSuccessCallBack();
public delegate void delFacebookLoginFailedCallBack();
public delegate void delFacebookLoginSuccessCallBack();
public delegate void delFacebookReqPublishPermissionFailedCallBack();
public delegate void delFacebookReqPublishPermissionSuccessCallBack();
public delegate void delFacebookShareFailedCallBack();
public delegate void delFacebookShareSuccessCallBack();
/// <summary>
/// Unlike most failure signatures, this one and the download failure below pass an int error code,
/// whose values these declarations leave open.
/// </summary>
public delegate void delFacebookSubmitScoreFailedCallBack(int errorCode);
public delegate void delFacebookSubmitScoreSuccessCallBack();
public delegate void delFireBaseDownloadFileFailedCallBack(int errorCode);
public delegate void delFireBaseDownloadFileSuccessCallBack();
public delegate void delFireBaseGetMetaDataFailedCallBack();
public delegate void delFireBaseGetMetaDataSuccessCallBack(string data);
public delegate void delFireBaseGetScoresFailedCallBack();
public delegate void delFireBaseGetScoresSuccessCallBack(string data);
public delegate void delFireBaseInfoboxGetUpdateFailedCallBack();
public delegate void delFireBaseInfoboxGetUpdateSuccessCallBack(string data);
/// <summary>
/// These two report a yes/no answer as an int rather than a bool, so sender and receiver must agree
/// on which values mean yes; nothing here limits the range.
/// </summary>
public delegate void delFireBaseInfoboxIsNeedUpdateCallBack(int nNeedUpdate);
public delegate void delFireBaseIsNeedDownloadFileCallBack(int nNeedDownload);
public delegate void delGSChangeNameFailedCallBack();
public delegate void delGSChangeNameSuccessCallBack();
public delegate void delGSGetArroundMeScoreFailedCallBack();
public delegate void delGSGetArroundMeScoreSuccessCallBack(string data);
public delegate void delGSGetGameDataFailedCallBack();
public delegate void delGSGetGameDataSuccessCallBack();
public delegate void delGSLoginFailedCallBack();
/// <summary>
/// Both parameters are strings, so passing name and id in swapped order still compiles; callers
/// must keep user id first.
/// </summary>
public delegate void delGSLoginSuccessCallBack(string strUserId, string strUserName);
public delegate void delGSSubmitGameDataFailedCallBack();
public delegate void delGSSubmitGameDataSuccessCallBack();
public delegate void delGSSubmitScoreFailedCallBack();
public delegate void delGSSubmitScoreSuccessCallBack();
public delegate void delNetworkStateChangedCallBack(int nState);
public delegate void delSelectAlbumSuccessCallBack(string filePath);
public delegate void delclickAdCallBack();
public delegate void delcloseAdCallBack();
public delegate void delfetchFailedAdCallBack();
public delegate void delfetchSuccessAdCallBack();
public delegate void delfinishAudioCallBack();
public delegate void delfinshRewardedVedioCallBack(string vediotag);
/// <summary>
/// Three adjacent string parameters compile in any order, so their position is the only guard
/// against mixing up id, currency and price; the trailing int flags whether the lookup succeeded.
/// </summary>
public delegate void delgetProductPriceCallBack(string ret_purchaseid, string currencyshortname, string productprice, int ifgetproduct_success);
public delegate void dellocalvideocloseCallBack();
public delegate void delnotfinshRewardedVedioCallBack(string vediotag);
/// <summary>
/// The two int flags, success and restore, share a type and sit side by side, so transposing them
/// goes unnoticed by the compiler.
/// </summary>
public delegate void delpurchaseCallBack(string purchaseid, int ifpurchase_success, int isRestore);
public delegate void delpushadclclickCallBack();
/// <summary>
/// The "name" variants here and below add a single appName string to what are otherwise
/// parameterless signatures.
/// </summary>
public delegate void delpushadclclicknameCallBack(string appName);
public delegate void delpushadcloseCallBack();
public delegate void delpushadshowCallBack();
public delegate void delpushadshownameCallBack(string appName);
public delegate void delpushadvideoclclickCallBack();
public delegate void delpushadvideoclclicknameCallBack(string appName);
public delegate void delpushadvideocloseCallBack();
public delegate void delpushadvideoshowCallBack();
public delegate void delpushadvideoshownameCallBack(string appName);
public delegate void delshowAdCallBack();
public delegate void delstartAudioCallBack();
public delegate void testFuncCallback(string testString);
