/*
 * Loads photos and voice clips from a local folder under the temporary cache path or from a URL,
 * and hands the results to callbacks. On device, photo requests go to the Android activity.
 * SelectPhotoOK then takes the resulting file name and reuses the callback stored by the last
 * SelectPhoto or TakePhoto call. DownLoadTexture checks an in-memory cache, then the disk folder,
 * then the network. Downloaded bytes are written back to disk on a Loom worker thread, while
 * textures are built on the main thread. Narrow textures go into a FIFO cache of at most 32
 * entries, and IsInsideFolder keeps file names confined to their folder.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System;

public class DXLoad : MonoBehaviour {
	public Texture2D curTexture;
	/// <summary>
	/// Passed as both width and height in the Android photo call, so the requested image is square.
	/// </summary>
	public static int TextureSize = 1000; // 照片大小
	public static string PhotoPath = Application.temporaryCachePath + "/Photo";
	public static string AudioPath = Application.temporaryCachePath + "/Audio";
	private AndroidJavaObject mMainActivity;
	/// <summary>
	/// Set by both SelectPhoto and TakePhoto and read later by SelectPhotoOK, so a newer request
	/// replaces the callback of one still pending.
	/// </summary>
	private Action<Texture2D> OnSelectOk;
	//-------------------------------
	public static DXLoad instance{get;private set;}
	/// <summary>
	/// Registers the most recently awakened component as instance and makes sure both cache folders
	/// exist before any load or save uses them.
	/// </summary>
	void Awake () {
		instance = this;
		if (!Directory.Exists(PhotoPath)) {
			Directory.CreateDirectory(PhotoPath);
		}
		if (!Directory.Exists(AudioPath)) {
			Directory.CreateDirectory(AudioPath);
		}
	}

	void Start () {
		Init();
	}

	/// <summary>
	/// In the editor this returns early and mMainActivity stays null, which is why the photo
	/// methods test isEditor before calling it.
	/// </summary>
	public void Init () {
		if (Application.isEditor) {
			return;
		}
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		mMainActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
	}

	/// <summary>
	/// 弹出相册
	/// </summary>
	public void SelectPhoto(Action<Texture2D> OnOk){
		OnSelectOk = OnOk;
		// In the editor the inspector-assigned curTexture is returned at once; when it is null the
		// callback is not called.
		if (Application.isEditor) {
			if (curTexture != null){
				OnOk(curTexture);
			}
		} else {
			// Calls the activity's TakePhoto with mode "selectphoto", the square TextureSize, the
			// photo folder and 100; TakePhoto below differs only in the mode string.
			mMainActivity.Call("TakePhoto", "selectphoto", TextureSize, TextureSize, PhotoPath, 100);
		}
	}
	
	/// <summary>
	/// 打开照相机
	/// </summary>
	public void TakePhoto(Action<Texture2D> OnOk){
		OnSelectOk = OnOk;
		if (Application.isEditor) {
			if (curTexture != null){
				OnOk(curTexture);
			}
		} else {
			mMainActivity.Call("TakePhoto", "takePhoto", TextureSize, TextureSize, PhotoPath, 100);
		}
	}
	
	/// <summary>
	/// 选择图片完成
	/// </summary>
	/// <param name="Name">文件名</param>
	public void SelectPhotoOK(string Name){
		Debuger.Log("SelectPhotoOK:" + Name);
		// An empty name ends the request without calling OnSelectOk; otherwise the file is read
		// from PhotoPath by the WWW coroutine (issamll false).
		if (!string.IsNullOrEmpty(Name) ) {
			loadLocalTexture(Name, OnSelectOk, false);
		}
	}
	
	/// <summary>
	/// Two routes to a texture in PhotoPath. With issamll, bytes are read on a Loom worker and the
	/// texture is built back on the main thread, where Texture2D calls have to run. Otherwise a WWW
	/// coroutine loads the file. Both routes cache the result afterwards.
	/// </summary>
	private void loadLocalTexture(string Name, Action<Texture2D> onOk, bool issamll = false) {
		if( issamll ) {
			Loom.RunAsync(()=>{
				byte[] datas = ReadFile(PhotoPath + "/"+Name);
				Loom.QueueOnMainThread(()=>{
					// The 2x2 size is a placeholder: LoadImage replaces both the size and the
					// contents with the decoded image.
					Texture2D t2d = new Texture2D(2,2, TextureFormat.RGB24, false);
					t2d.LoadImage(datas);
					t2d.Apply(false);
					if( onOk != null && t2d != null) {
						onOk(t2d);
					}
					CacheTexture(Name , t2d);
				});
			});
		} else {
			StartCoroutine( IEloadLocalTexture(Name,onOk) );
		}
	}
	
	/// <summary>
	/// onOK is called only when the file loads; on an error the caller hears nothing.
	/// </summary>
	private IEnumerator IEloadLocalTexture(string Name, Action<Texture2D> onOK) {
		WWW www = new WWW("file:///"+PhotoPath+"/"+Name);
		yield return www;
		if( www.error == null && www.texture != null) {
			onOK(www.texture);
			CacheTexture(Name, www.texture);
		}
	}
	
	private void Reset() {
		curTexture = null;
	}

	/// <summary>
	/// Fetches downloadurl/nameurl, gives the texture to onOK and caches it before saving; on
	/// failure onOK receives null. The copy is written to disk only when the name resolves inside
	/// PhotoPath.
	/// </summary>
	private IEnumerator downLoadTexture(string downloadurl, string nameurl, Action<Texture2D> onOK) {
		string path = PhotoPath + "/" + nameurl;
		yield return new WaitForEndOfFrame();
		WWW www = new WWW(downloadurl + "/" + nameurl);
		yield return www;
		if (www.error == null && www.texture != null) {
			onOK(www.texture);
			CacheTexture(nameurl, www.texture);

			byte[] data = www.bytes;

			if (!IsInsideFolder(PhotoPath, path)) {
				Debuger.LogWarning("invalid photo name:" + nameurl);
				yield break;
			}

			Loom.RunAsync(()=>{
				// Cuts off the file part so that a name with subfolders, such as "a/b.png", gets
				// its directory created before the write.
				string createPath = path.Remove(path.LastIndexOf('/'));
				if (!Directory.Exists(createPath)) {
					Directory.CreateDirectory(createPath);
				}
				
				FileStream wfs = new FileStream(path, FileMode.Create);
				wfs.Write(data, 0, data.Length);
				wfs.Flush();
				wfs.Close();
			});
		} else {
			onOK(null);
		}
		if (www.error != null) {
			Debuger.Log(www.error);
		}
	}

	private IEnumerator loadLocalAudio(string Name, Action<string, byte[]> onOk) {
		Debuger.Log("本地加载Audio");
		yield return new WaitForEndOfFrame();
		WWW w = new WWW("file:///" + AudioPath + "/" + Name);
		yield return w;
		// On a read error, curTexture is cleared through Reset and onOk is not called.
		if (w.error != null) {
			Reset();
			Debuger.LogWarning("error:" + w.error);
			yield break;
		}
		// Exceptions thrown by the callback are caught and logged, so the coroutine still ends
		// normally.
		try {
			if (onOk != null && w.bytes != null) {
				onOk(AudioPath + "/" + Name, w.bytes);
			}
		} catch (Exception error) {
			Debuger.LogWarning("error:" + error.Message);
		}
	}

	/// <summary>
	/// Names that resolve outside AudioPath are rejected. A file already in AudioPath is read
	/// through loadLocalAudio. Otherwise the clip is fetched and written to disk on a worker, and
	/// onOK gets the path and bytes on the main thread only after the write. A failed fetch only
	/// logs; onOK is not called.
	/// </summary>
	private IEnumerator downLoadAudio(string nameurl, Action<string, byte[]> onOK, int type = 0) {
		string path = AudioPath + "/" + nameurl;
		if (!IsInsideFolder(AudioPath, path)) {
			Debuger.LogWarning("invalid audio name:" + nameurl);
			yield break;
		}
		if (File.Exists(path)) {
			StartCoroutine(loadLocalAudio(nameurl, onOK));
		} else {
			Debuger.Log("网络加载Audio");
			yield return new WaitForEndOfFrame();
			string durl = string.Empty;
			WWW www = new WWW(durl + "/" + nameurl);
			yield return www;
			if (www.error == null && www.bytes != null) {
				byte[] bytes = www.bytes;
				Loom.RunAsync(()=>{
					string createPath = path.Remove(path.LastIndexOf('/'));
					if (!Directory.Exists(createPath)) {
						Directory.CreateDirectory(createPath);
					}
					FileStream wfs = new FileStream(path, FileMode.Create);
					wfs.Write(bytes, 0, bytes.Length);
					wfs.Flush();
					wfs.Close();
					Loom.QueueOnMainThread(()=>{
						onOK(path, bytes);
					});
				});
			}
			if (www.error != null) {
				Debuger.Log(www.error);
			}
		}
	}
	
	/// <summary>
	/// CacheDic holds the textures and CacheQueue holds their keys in insertion order; CacheTexture
	/// updates both together so the oldest key can be evicted.
	/// </summary>
	public Dictionary<string , Texture2D> CacheDic = new Dictionary<string, Texture2D>();
	public Queue<string> CacheQueue = new Queue<string>();
	
	/// <summary>
	/// A non-empty passicon is loaded as a texture. Otherwise an icon below 10 yields a null
	/// texture and a larger one goes to GetZhanduiDiyIcon.
	/// </summary>
	public void DownLoadZhanDuiIcon(int icon , string passicon , Action<Texture2D> onOK) {
		if( !string.IsNullOrEmpty(passicon) ) {
			DownLoadTexture(passicon , onOK);
		} else {
			if(icon < 10) {
				Texture2D tex = null;
				onOK(tex);
			} else {
				GetZhanduiDiyIcon(icon,onOK);
			}
		}
	}
	
	/// <summary>
	/// A non-empty passicon is loaded with issmall true, so a local copy is read on a worker
	/// thread; an empty one gives onOK a null texture.
	/// </summary>
	public void DownLoadIcon(int icon , string passicon , Action<Texture2D> onOK) {
		if( !string.IsNullOrEmpty(passicon) ) {
			DownLoadTexture(passicon , onOK,null,true);
		} else {
			icon = Mathf.Clamp(icon, 0, 5);
			Texture2D tex = null;
			onOK(tex);
		}
	}
	
	/// <summary>
	/// Lookup order: memory cache, then names that parse as integers (answered with null), then a
	/// file inside PhotoPath, then a download from downloadurl. Cache hits and numeric names call
	/// onOK before this returns; the file and download routes call it later.
	/// </summary>
	public void DownLoadTexture(string nameurl, Action<Texture2D> onOK , string downloadurl = null , bool issmall = false) {
		Texture2D tex = GetCacheTexture(nameurl);
		if( tex != null) {
			onOK(tex);
			return;
		}
		int id;
		if( int.TryParse(nameurl,out id) ) {
			id = Mathf.Clamp(id, 0, 7);
			Texture2D t2d = null;
			onOK(t2d);
		} else {
			string path = PhotoPath + "/" + nameurl;
			if (IsInsideFolder(PhotoPath, path) && File.Exists(path)) {
				loadLocalTexture(nameurl, onOK , issmall);
			} else {
				StartCoroutine(downLoadTexture(downloadurl, nameurl, onOK));
			}
		}
	}

	public void DownLoadAudio(string nameurl, Action<string, byte[]> onOK, int type = 0) {
		string scopyName = string.Copy(nameurl);
		StartCoroutine(downLoadAudio(scopyName, onOK,type));
	}

	/// <summary>
	/// Allocates a buffer of the stream's length and returns it even when Read throws, holding
	/// whatever was read by then; the stream is closed in finally. OpenOrCreate creates an empty
	/// file for a missing name, giving an empty array.
	/// </summary>
	public static byte[] ReadFile(string fileName) {
		FileStream pFileStream = new FileStream(fileName, FileMode.OpenOrCreate);
		byte[] pReadByte = new byte[pFileStream.Length];
		try {
			pFileStream.Read(pReadByte, 0, pReadByte.Length);
			pFileStream.Seek(0, SeekOrigin.Begin);
			return pReadByte;
		} catch {
			return pReadByte;
		} finally {
			if (pFileStream != null) {
				pFileStream.Close();
			}
		}
	}

	/// <summary>
	/// Resolves both paths and checks, ordinally, that path starts with folder plus a separator.
	/// The separator stops "Photo2/x" from matching "Photo". A name like "../x" resolves outside
	/// the folder and fails. Any exception from GetFullPath gives false.
	/// </summary>
	private static bool IsInsideFolder(string folder, string path) {
		try {
			string root = Path.GetFullPath(folder).TrimEnd('/', '\\') + Path.DirectorySeparatorChar;
			string full = Path.GetFullPath(path);
			return full.StartsWith(root, StringComparison.Ordinal);
		} catch (Exception) {
			return false;
		}
	}

	public string GetAudioName(ulong id) {
		return "audio_" + id.ToString() + ".amr";
	}

	/// <summary>
	/// Example: id 42 gives "audio_42.amr" from the overload above, and "audio_42_7.amr" here with
	/// time 7.
	/// </summary>
	public string GetAudioName(ulong id, long time) {
		return "audio_" + id + "_" + time + ".amr";
	}
	
	/// <summary>
	/// 缓存数据
	/// </summary>
	private void CacheTexture(string nameurl , Texture2D tex) {
		// Only textures narrower than 200 pixels are cached, and a duplicate name keeps the first
		// texture. When 32 keys are already queued the oldest is removed first, so the cache never
		// exceeds 32.
		if( tex.width < 200 ) {
			if( !CacheDic.ContainsKey(nameurl) ) {
				if( CacheQueue.Count > 31 ) {
					string removeurl = CacheQueue.Dequeue();
					CacheDic.Remove(removeurl);
				}
				CacheDic.Add(nameurl , tex);
				CacheQueue.Enqueue(nameurl);
			}
		}
	}
	
	private Texture2D GetCacheTexture(string nameurl) {
		if( CacheDic.ContainsKey(nameurl) ) {
			return CacheDic[nameurl];
		} else {
			return null;
		}
	}
	
	/// <summary>
	/// Tint tables indexed by the two parts of a custom icon id; each has six entries, so each
	/// index must be 0 to 5.
	/// </summary>
	public static List<Color> ZhanDuiFrontColor = new List<Color>() {
		new Color(146f/255f,106f/255f,37f/255f),
		new Color(29f/255f,120f/255f,40f/255f),
		new Color(60f/255f,77f/255f,163f/255f),
		new Color(181f/255f,4f/255f,0/255f),
		new Color(126f/255f,27f/255f,183f/255f),
		new Color(61f/255f,61f/255f,61f/255f),
	};

	public static List<Color> ZhanDuiBackColor = new List<Color>() {
		new Color(1f,245f/255f,79f/255f),
		new Color(85f/255f,1f,113f/255f),
		new Color(132f/255f,255f/255f,248f/255f),
		new Color(255f/255f,169f/255f,181f/255f),
		new Color(136f/255f,170f/255f,255f/255f),
		new Color(1f,164f/255f,67f/255f),
	};
	private Dictionary<int , Texture2D> ZhanDuiIconDic = new Dictionary<int, Texture2D>();
	private Queue<int> ZhanDuiIconQueue = new Queue<int>();
	
	/// <summary>
	/// The id is reduced modulo 1000000 and split in two: the thousands give the front index and
	/// the last three digits the back index, so 2003 gives front 2 and back 3. Each pixel is
	/// multiplied by the front tint, then blended over the back colour using its own alpha. Results
	/// go into a FIFO cache trimmed to 30 entries.
	/// </summary>
	private void GetZhanduiDiyIcon(int id , Action<Texture2D> onok) {
		if( ZhanDuiIconDic.ContainsKey(id)) {
			onok( ZhanDuiIconDic[id] );
			return;
		}
		id %= 1000000;
		int c5 = id / 1000;
		int c4 = id % 1000;
		Texture2D t2d = null;
		Texture2D tt = new Texture2D(t2d.width , t2d.height, TextureFormat.RGB24, false);
		Color[] colors = t2d.GetPixels();
		for( int i = 0 ; i < colors.Length ; i++) {
			colors[i] = colors[i] * ZhanDuiFrontColor[c5];
			colors[i] = colors[i].a * colors[i] + (1-colors[i].a) * ZhanDuiBackColor[c4];
		}
		tt.SetPixels(colors);
		tt.Apply();
		onok(tt);
		if( !ZhanDuiIconDic.ContainsKey(id) ) {
			ZhanDuiIconDic.Add(id , tt);
			ZhanDuiIconQueue.Enqueue(id);
		}
		if( ZhanDuiIconQueue.Count > 30) {
			int removeId = ZhanDuiIconQueue.Dequeue();
			ZhanDuiIconDic.Remove(removeId);
		}
	}
}
