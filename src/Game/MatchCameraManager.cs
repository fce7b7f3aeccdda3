/*
 * Owns the match cameras under the scene's Cameras object and switches between them by match
 * phase. InitMatch attaches the camera behaviours and must run before Init. Init loads scene
 * settings, copies them into both in-match cameras (mirrored for the away side), passes the
 * already assigned player and ball, then calls GoMatch. GoMatch, GoGoal, GoReplay and Disable each
 * deactivate everything, set CurrentStatus and enable their view. Update ticks the replay
 * controller during replays and records the first active camera as MainCamera.
 */
using UnityEngine;
using Game.Cameras;

namespace Game
{
public class MatchCameraManager : Singleton<MatchCameraManager>
{
    /// <summary>
    /// These are defaults only: Init overwrites these values and the Relative pairs from the scene
    /// config.
    /// </summary>
    public Rect CameraRect = new Rect(0.2f, 0.3f, 0.6f, 0.4f);
    public Vector3 originPos = new Vector3(16.5f, 9.5f, 38f);
    public Vector3 originR = new Vector3(30, 180, 0);
    public float deltaX = 0.15f;
    public float StartX = 5;
    public float deltaZ = -0.3f;
    public float StartZ = 10;
    public float MinRZ = 25;
    public float Za = 0.8f;
    public float Zb = 0.5f;
    public float Xa = 0.5f;
    public float Xb = 0.5f;


    public float Zmax = 57;
    public float Zmin = 25;

    public float Xmax = 25;
    public float Xmin = 6;

    public float fov;

    public Vector3 RelativePos, RelativeOri;
    public Vector3 RelativePos1, RelativeOri1;
    public Vector3 RelativePos2, RelativeOri2;
    public Vector3 RelativePos3_1, RelativeOri3_1;
    public Vector3 RelativePos3, RelativeOri3;
    public Vector3 RelativePos4, RelativeOri4;
    public Vector3 RelativePos5, RelativeOri5;

    /// <summary>
    /// Follow offset for goal shots, not loaded from config; GoGoal mirrors it for the opposite
    /// direction.
    /// </summary>
    public Vector3 GoalPos = new Vector3(-0.4f, 4.59f, -13.2f);
    public Vector3 GoalRot = new Vector3(10.65f, 0, 0);

    /// <summary>
    /// Passed only to the follow camera; the in-match cameras read their own speeds from config.
    /// </summary>
    public float xspeed = 0.1f;
    public float yspeed = 0.1f;
    public float MIN_DIST = 3f;

    public MatchCameraStatus CurrentStatus;

    public Transform player;
    public Transform ball;
    /// <summary>
    /// Refreshed by Update; null before the first Update.
    /// </summary>
    public Camera MainCamera {
        
        get {
            return _MainCamera;
        }
    }
    /// <summary>
    /// Camera of the mode0 behaviour, which SearchUsedCamera also returns as its fallback.
    /// </summary>
    public Camera MatchCamera
    {

        get
        {
            return _MatchCamera.Cam;
        }
    }
    
    
    Transform CameraRoot;
    CameraBase _MatchCamera;
    CameraBase _MatchCamera1;
    CameraBase OutMatchCamera;
    ReplayCameraController ReplayController;


    Camera[] AllCams;
    Camera _MainCamera;


    public void InitMatch()
    {
    
        CameraRoot = GameObject.Find("Cameras").transform;
        // Both behaviours sit on the same MatchCamera object, so activating that object serves
        // whichever one SwitchCamera enabled.
        _MatchCamera = CameraRoot.Find("MatchCamera").gameObject.AddComponent<MCamera0>();
        _MatchCamera1 = CameraRoot.Find("MatchCamera").gameObject.AddComponent<MCamera1>();

        OutMatchCamera = CameraRoot.Find("OutMatchCamera").gameObject.AddComponent<FollowCamera>();
        ReplayController = new ReplayCameraController(CameraRoot.Find("ReplayCamera"));
        
        // Inactive cameras are included so SearchUsedCamera can check all of them later.
        AllCams = CameraRoot.GetComponentsInChildren<Camera>(true);
        DisableAll();
    }
    
    public void SwitchCamera()
    {
        // CameraMode 1 uses MCamera1; any other value uses MCamera0.
        if (Singleton<PlayerSetting>.Instance.CameraMode == 1)
        {
            _MatchCamera.enabled = false;
            _MatchCamera1.enabled = true;
        }
        else
        {
            _MatchCamera.enabled = true;
            _MatchCamera1.enabled = false;
        }
    }
    public void Init()
    {
        
        //场景相关配置
        var scenecfg = GameCfg.GameConfig.camera.GetSceneCfg(Singleton<SceneMgr>.Instance.CurScene);
        CameraRect          = scenecfg.GetSceneF4("camrect","mode0");    
        originPos           = scenecfg.GetSceneF3("oripos","mode0");     
        originR             = scenecfg.GetSceneF3("orirot","mode0");     
        deltaX              = scenecfg.GetSceneF1("deltax","mode0");     
        StartX              = scenecfg.GetSceneF1("startx","mode0");     
        deltaZ              = scenecfg.GetSceneF1("deltaz","mode0");     
        StartZ              = scenecfg.GetSceneF1("startz","mode0");     
        MinRZ               = scenecfg.GetSceneF1("minrz","mode0");      
        Za                  = scenecfg.GetSceneF1("za","mode0");         
        Zb                  = scenecfg.GetSceneF1("zb","mode0");         
        Xa                  = scenecfg.GetSceneF1("xa","mode0");         
        Xb                  = scenecfg.GetSceneF1("xb","mode0");         
        Zmax                = scenecfg.GetSceneF1("zmax","mode0");       
        Zmin                = scenecfg.GetSceneF1("zmin","mode0");       
        Xmax                = scenecfg.GetSceneF1("xmax","mode0");       
        Xmin                = scenecfg.GetSceneF1("xmin","mode0");       

        RelativePos         = scenecfg.GetSceneF3("oripos0","mode1");    
        RelativeOri         = scenecfg.GetSceneF3("orirot0","mode1");    
        RelativePos1        = scenecfg.GetSceneF3("oripos1","mode1");    
        RelativeOri1        = scenecfg.GetSceneF3("orirot1","mode1");    
        RelativePos2        = scenecfg.GetSceneF3("oripos2","mode1");    
        RelativeOri2        = scenecfg.GetSceneF3("orirot2","mode1");    
        RelativePos3        = scenecfg.GetSceneF3("oripos3","mode1");    
        RelativeOri3        = scenecfg.GetSceneF3("orirot3","mode1");    
        RelativePos3_1      = scenecfg.GetSceneF3("oripos3_1","mode1");  
        RelativeOri3_1      = scenecfg.GetSceneF3("orirot3_1","mode1");  
        RelativePos4        = scenecfg.GetSceneF3("oripos4","mode1");    
        RelativeOri4        = scenecfg.GetSceneF3("orirot4","mode1");    
        RelativePos5        = scenecfg.GetSceneF3("oripos5","mode1");    
        RelativeOri5        = scenecfg.GetSceneF3("orirot5","mode1");    
        
    
		var c0 = _MatchCamera as MCamera0;
        c0.fov = scenecfg.GetSceneF1("fov", "mode0");
		// The away side mirrors mode0 across the field: z becomes FieldSize.y minus z and yaw
		// turns 180. Both bound pairs are mirrored and swapped so min stays below max, e.g. Zmin
		// 25 and Zmax 57 become FieldSize.y - 57 and FieldSize.y - 25. originPos.x is kept.
		if (Singleton<MatchData>.Instance.IsHome)
        {
			c0.originPos = originPos;
			c0.originR = originR;
			c0.Zmin = Zmin;
			c0.Zmax = Zmax;
			c0.Xmin = Xmin;
			c0.Xmax = Xmax;
		}
        else
        {
			c0.originPos = new Vector3(originPos.x, originPos.y, MatchUtil.FieldSize.y - originPos.z);
			c0.originR = new Vector3(originR.x, originR.y - 180, originR.z);
			c0.Zmin = MatchUtil.FieldSize.y - Zmax;
			c0.Zmax = MatchUtil.FieldSize.y - Zmin;
			c0.Xmin = MatchUtil.FieldSize.x - Xmax;
			c0.Xmax = MatchUtil.FieldSize.x - Xmin;
		}		
        c0.CameraRect        = CameraRect;
        c0.deltaX            = deltaX;
        c0.StartX            = StartX;
        c0.deltaZ            = deltaZ;
        c0.StartZ            = StartZ;
        c0.MinRZ             = MinRZ;
        c0.Za                = Za;
        c0.Zb                = Zb;
        c0.Xa                = Xa;
        c0.Xb                = Xb;
		c0.xspeed = scenecfg.GetSceneF1("xspeed", "mode0");
		c0.yspeed = scenecfg.GetSceneF1("yspeed", "mode0");

        var c1 = _MatchCamera1 as MCamera1;
		// The mode1 camera is given the attack side of the local player.
		c1.side = Singleton<MatchData>.Instance.GetAttackSide(Singleton<MatchData>.Instance.SelfPlayer.player_id);
		c1.fov = scenecfg.GetSceneF1("fov", "mode1");
		// Mode1 values are offsets, so the away side mirrors them by negating z and turning yaw
		// 180 instead of using the field size.
		if (Singleton<MatchData>.Instance.IsHome)
        {
			c1.RelativePos = RelativePos;
			c1.RelativeOri = RelativeOri;
			c1.RelativePos1 = RelativePos1;
			c1.RelativeOri1 = RelativeOri1;
			c1.RelativePos2 = RelativePos2;
			c1.RelativeOri2 = RelativeOri2;
			c1.RelativePos3 = RelativePos3;
			c1.RelativeOri3 = RelativeOri3;
			c1.RelativePos3_1 = RelativePos3_1;
			c1.RelativeOri3_1 = RelativeOri3_1;
			c1.RelativePos4 = RelativePos4;
			c1.RelativeOri4 = RelativeOri4;
			c1.RelativePos5 = RelativePos5;
			c1.RelativeOri5 = RelativeOri5;
		}
		else
		{			
            c1.RelativePos = new Vector3(RelativePos.x, RelativePos.y, -RelativePos.z);
			c1.RelativeOri = new Vector3(RelativeOri.x, RelativeOri.y + 180, RelativeOri.z);
			c1.RelativePos1 = new Vector3(RelativePos1.x, RelativePos1.y, -RelativePos1.z);
			c1.RelativeOri1 = new Vector3(RelativeOri1.x, RelativeOri1.y + 180, RelativeOri1.z);
			c1.RelativePos2 = new Vector3(RelativePos2.x, RelativePos2.y, -RelativePos2.z);
			c1.RelativeOri2 = new Vector3(RelativeOri2.x, RelativeOri2.y + 180, RelativeOri2.z);
			c1.RelativePos3 = new Vector3(RelativePos3.x, RelativePos3.y, -RelativePos3.z);
			c1.RelativeOri3 = new Vector3(RelativeOri3.x, RelativeOri3.y + 180, RelativeOri3.z);
			c1.RelativePos3_1 = new Vector3(RelativePos3_1.x, RelativePos3_1.y, -RelativePos3_1.z);
			c1.RelativeOri3_1 = new Vector3(RelativeOri3_1.x, RelativeOri3_1.y + 180, RelativeOri3_1.z);
			c1.RelativePos4 = new Vector3(RelativePos4.x, RelativePos4.y, -RelativePos4.z);
			c1.RelativeOri4 = new Vector3(RelativeOri4.x, RelativeOri4.y + 180, RelativeOri4.z);
			c1.RelativePos5 = new Vector3(RelativePos5.x, RelativePos5.y, -RelativePos5.z);
			c1.RelativeOri5 = new Vector3(RelativeOri5.x, RelativeOri5.y + 180, RelativeOri5.z);
		}
        c1.xspeed = scenecfg.GetSceneF1("xspeed", "mode1");
		c1.yspeed = scenecfg.GetSceneF1("yspeed", "mode1");

		var co = OutMatchCamera as FollowCamera;
		co.xspeed = xspeed;
		co.yspeed = yspeed;

		// player and ball must be assigned before Init; every camera gets the same pair.
		_MatchCamera.Init(player, ball);
        _MatchCamera1.Init(player, ball);
        OutMatchCamera.Init(player, ball);
        OutMatchCamera.target = player;
        ReplayController.Init(player, ball);
        // Disable deactivates this root, so it is switched back on here.
        CameraRoot.gameObject.SetActive(true);
        GoMatch();
    }

    public void GoMatch()
    {
        // SwitchCamera picks the enabled behaviour first; both behaviours are then synced, not
        // only the enabled one.
        SwitchCamera();

		CurrentStatus = MatchCameraStatus.Playing;
        DisableAll();
        _MatchCamera.gameObject.SetActive(true);
        _MatchCamera.Sync();
        _MatchCamera1.Sync();
    }

    public void GoGoal(int goalDirection,Transform target)
    {
		CurrentStatus = MatchCameraStatus.Goal;
        DisableAll();
        OutMatchCamera.gameObject.SetActive(true);
        // The follow camera starts from the match camera's last pose.
        OutMatchCamera.transform.position = _MatchCamera.transform.position;
        OutMatchCamera.transform.rotation = _MatchCamera.transform.rotation;

        var cam = OutMatchCamera as FollowCamera;
        cam.target = target;

        // A direction matching the local side (0 at home, 1 away) uses GoalPos and GoalRot as they
        // are; otherwise z is negated and yaw turns 180.
        if ((goalDirection == 0 && Singleton<MatchData>.Instance.IsHome) ||
            (goalDirection == 1 && !Singleton<MatchData>.Instance.IsHome))
        {   // 方向相同
            cam.RelativePos = GoalPos;
            cam.RelativeRot = GoalRot;
        }
        else
        {
            cam.RelativePos = new Vector3(GoalPos.x, GoalPos.y, -GoalPos.z);
            cam.RelativeRot = new Vector3(GoalRot.x, GoalRot.y + 180, GoalRot.z);
        }
    }

    public void GoReplay(int goalDirection)
    {
		CurrentStatus = MatchCameraStatus.Replay;

        DisableAll();

        ReplayController.AtkDirection = goalDirection;

        ReplayController.Reset();

        // Ticked once immediately, so the replay camera is placed before the next Update.
        ReplayController.Update();
        GCore.Debuger.Log("使用回放相机");
    }

    public void Disable()
    {
        DisableAll();
        CurrentStatus = MatchCameraStatus.None;
        CameraRoot.gameObject.SetActive(false);
    }

    void DisableAll()
    {
        // MCamera1 isn't handled separately because it shares the MatchCamera object.
        ReplayController.DisableAll();
        OutMatchCamera.gameObject.SetActive(false);
        _MatchCamera.gameObject.SetActive(false);
    }

    Camera SearchUsedCamera()
    {
        // Returns the first camera, in child order, whose object is active in the hierarchy.
        foreach(var i in AllCams)
        {
            if (i.gameObject.activeInHierarchy)
                return i;
        }
        //如果没有激活相机，则匹配相机为主相机
        return _MatchCamera.Cam;
        
    }

    public void Update()
    {
        

        // The replay controller is ticked only in Replay status.
        if (CurrentStatus == MatchCameraStatus.Replay)
        {
            ReplayController.Update();
        }

        // MainCamera follows whichever camera is active after this frame's switches.
        _MainCamera = SearchUsedCamera();
    }

}
}
