/*
 * Loads audio clips into AudioSource components and plays, stops and sets the volume of them by
 * name, in two sets: a global set built from the GlobalSound enum and a scene set rebuilt per
 * scene type. Init must run first, since it creates the parent object and both dictionaries.
 * MakeGlobalSoundList and MakeSceneSoundList then each create a child GameObject under that
 * parent, add one AudioSource per clip found, and key it by the clip's name. The public Play, Stop
 * and volume methods look up a source by an enum's name or a string, and log a warning when none
 * is found. A clip's name prefix marks it as background music or an effect, and the config flags
 * BGMOn and EFMOn gate playback both when a sound is requested and in UpdateSoundState.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[AddComponentMenu("Project/Global/Managers/SoundManager")]
public class SoundManager : MonoBehaviour
{
	/// <summary>
	/// Format string for resource folders, where {0} takes the set's name. The global set reads
	/// from "AudioClips/GlobalSound/" and a LogoScene set from "AudioClips/LogoScene/", with the
	/// sound name appended after the slash.
	/// </summary>
	const string SOUND_RES_PATH = "AudioClips/{0}/";

	const string SOUND_PARENT_OBJNAME = "Sounds";
	const string GLOBAL_SOUND_OBJNAME = "GlobalSound";

	/// <summary>
	/// These prefixes on a clip's name decide whether IsBGM or IsEFM holds. A clip with neither
	/// prefix is never started by CanPlaySound or UpdateSoundState.
	/// </summary>
	const string BGMSOUND_PRE_STRING = "BGM_";
	const string EFMSOUND_PRE_STRING = "EFM_";

	/// <summary>
	/// Root object created in Init; both sound objects are parented to it, so Init must run before
	/// either Make method.
	/// </summary>
	GameObject m_SoundParentObj;

	GameObject m_GlobalSound;
	GameObject m_SceneSound;

	/// <summary>
	/// Keyed by AudioClip name, which must equal the enum's ToString for lookups by enum to find
	/// it.
	/// </summary>
	Dictionary<string, AudioSource> m_GlobalSoundList;
	Dictionary<string, AudioSource> m_SceneSoundList;

	/// <summary>
	/// Scene type the current scene list was built for. MakeSceneSoundList compares against it to
	/// skip rebuilding, and GetSoundTypeString uses it to choose which enum to cast to.
	/// </summary>
	GLEnum.SceneType m_CurrSceneType = GLEnum.SceneType.None;

	//=========================================================
	/// <summary>[알림] 초기화 </summary>
	//=========================================================
	public void Init() 
	{
		m_SoundParentObj = new GameObject(SOUND_PARENT_OBJNAME);

		m_GlobalSound = null;
		m_SceneSound = null;

		m_GlobalSoundList = new Dictionary<string, AudioSource>();
		m_SceneSoundList = new Dictionary<string, AudioSource>();

		// Resetting to None means the next MakeSceneSoundList call builds its list, unless it is
		// itself passed None.
		m_CurrSceneType = GLEnum.SceneType.None;
	}

	//=========================================================
	/// <summary>[알림] 글로벌 사운드 리스트 생성 </summary>
	//=========================================================
	public void MakeGlobalSoundList() 
	{
		if(m_GlobalSound != null) // 中 체크
		{
			// Destroy takes effect at the end of the frame, but the reference is cleared at once
			// so the new object below takes its place; the old AudioSources go with it.
			Destroy(m_GlobalSound);
			m_GlobalSound = null;
		}

		// Cleared together with the object so no entry points at a destroyed source.
		m_GlobalSoundList.Clear();

		// 중 체크: 불필요한 리소스 메모리에 상주하는 경우 생겨서 기존 리소스 해제 처리.
		GL.Inst.ResourceMgr.UnloadUnusedAssets();

		// 사운드 Game Object 생성/초기화
		{
			m_GlobalSound = new GameObject(GLOBAL_SOUND_OBJNAME);
			m_GlobalSound.transform.parent = m_SoundParentObj.transform;
		}

		// Count is used as the number of enum values before it, so values 0 through Count-1 are
		// each tried as a clip name.
		int count = (int)GLEnum.GlobalSound.Count;

		AudioSource audioSrc = null;
		AudioClip audioClip = null;

		for(int i=0; i<count; i++) 
		{
			audioClip = GL.Inst.ResourceMgr.GetAudioClip(string.Format(SOUND_RES_PATH, GLOBAL_SOUND_OBJNAME), ((GLEnum.GlobalSound)i).ToString());

			// Clips the resource manager cannot find are skipped with no entry; later play or stop
			// calls for that sound log a warning instead.
			if(audioClip != null) 
			{
				audioSrc = m_GlobalSound.AddComponent<AudioSource>();

				audioSrc.playOnAwake = false;
				audioSrc.loop = false;

				audioSrc.clip = audioClip;

				m_GlobalSoundList.Add(audioSrc.clip.name, audioSrc);
			}
		}
	}

	//=========================================================
	/// <summary>[알림] 씬 사운드 리스트 생성 </summary>
	//=========================================================
	public void MakeSceneSoundList(GLEnum.SceneType currSceneType) 
	{ 
		// 비주얼노벨 씬은 같은 씬이어도 사운드 리스트를 다시 생성.
		if(m_CurrSceneType == currSceneType && currSceneType != GLEnum.SceneType.VisualNovelScene)
		{
			// Same scene type: existing sources and their playback state are kept as is. The
			// visual novel scene is still rebuilt, since its list comes from the current novel
			// data.
			return;
		}

		if(m_SceneSound != null) // 中 체크
		{
			Destroy(m_SceneSound);
			m_SceneSound = null;
		}

		m_SceneSoundList.Clear();

		// 중 체크: 불필요한 리소스 메모리에 상주하는 경우 생겨서 기존 리소스 해제 처리.
		GL.Inst.ResourceMgr.UnloadUnusedAssets();

		// Set before the switch because the switch below and GetSoundTypeString read it; it stays
		// set even if the visual novel branch returns early.
		m_CurrSceneType = currSceneType;

		// 사운드 Game Object 생성/초기화
		{
			// Named after the scene type, e.g. "BattleScene".
			m_SceneSound = new GameObject(m_CurrSceneType.ToString());
			m_SceneSound.transform.parent = m_SoundParentObj.transform;
		}

		// 사운드 리스트 생성
		switch(m_CurrSceneType) 
		{
		// The bool passed to AddAudioClip selects the loader: true (Logo, Login and both Orpheus
		// scenes) loads from Resources, false goes through ResourceMgr.
		case GLEnum.SceneType.LogoScene:
			for(int i=0; i<(int)GLEnum.LogoSceneSound.Count; i++) 
				AddAudioClip(m_CurrSceneType, ((GLEnum.LogoSceneSound)i).ToString(), true);
			break;

		case GLEnum.SceneType.LoginScene:
			for(int i=0; i<(int)GLEnum.LoginSceneSound.Count; i++) 
				AddAudioClip(m_CurrSceneType, ((GLEnum.LoginSceneSound)i).ToString(), true);
			break;
			
		case GLEnum.SceneType.TerritoryScene:		
			for(int i=0; i<(int)GLEnum.TerritorySceneSound.Count; i++) 
				AddAudioClip(m_CurrSceneType, ((GLEnum.TerritorySceneSound)i).ToString(), false);
			break;
			
		case GLEnum.SceneType.VisualNovelScene:
			{
				VisualNovelData currVNData = DM.Inst.VNDataMgr.CurrVisualNovelData;
				if(currVNData == null) {
					// With no current data the method returns here, leaving the new scene object
					// with no sources and m_CurrSceneType already set.
					return; // 정확한 로컬 사운드 리소스 체크를 위해 별도 Data파일에서 가져옴.			
				}
				
				foreach(string soundName in currVNData.GetSoundList()) {
					AddAudioClip(m_CurrSceneType, soundName, false);
				}
			}
			break;
			
		case GLEnum.SceneType.ShrineScene:
			for(int i=0; i<(int)GLEnum.ShrineSceneSound.Count; i++) 
				AddAudioClip(m_CurrSceneType, ((GLEnum.ShrineSceneSound)i).ToString(), false);
			break;

		// Battle and battle field share one sound enum; their folders differ only by the scene
		// name put into the path.
		case GLEnum.SceneType.BattleScene:
		case GLEnum.SceneType.BattleFieldScene:
			for(int i=0; i<(int)GLEnum.BattleSceneSound.Count; i++) 
				AddAudioClip(m_CurrSceneType, ((GLEnum.BattleSceneSound)i).ToString(), false);
			break;

		case GLEnum.SceneType.Orpheus_Main:
			for(int i=0; i<(int)GLEnum.Orpheus_Main_Sound.Count; i++) 
				AddAudioClip(m_CurrSceneType, ((GLEnum.Orpheus_Main_Sound)i).ToString(), true);
			break;

		case GLEnum.SceneType.Orpheus_Stage:
			for(int i=0; i<(int)GLEnum.Orpheus_Stage_Sound.Count; i++) 
				AddAudioClip(m_CurrSceneType, ((GLEnum.Orpheus_Stage_Sound)i).ToString(), true);
			break;
		}
	}

	/// <summary>
	/// Returns the source even when it was found but not started (e.g. the config flag is off).
	/// Returns null when the set is not built, None is given, or no clip was found.
	/// </summary>
	public AudioSource PlayGlobalSound(GLEnum.SoundPlayType type, GLEnum.GlobalSound globalSoundType) 
	{
		if(m_GlobalSound == null || globalSoundType == GLEnum.GlobalSound.None) {
			return null;
		}

		AudioSource audioSrc = null;

		if(!m_GlobalSoundList.TryGetValue(globalSoundType.ToString(), out audioSrc)) { // 에러체크가 되지 않았을 시 해당 음원이 발견되지 않으면 Play를 하지 않고 리턴.
			GL.Inst.DebugLogWarning("SoundManager::PlaySound -> AudioSource is null: " + globalSoundType);
		}
		else { // 체크 되었을 시 현재 상황과 비슷하게 Play를 실행.
			PlaySound(type, audioSrc);
		}

		return audioSrc;
	}

	/// <summary>
	/// The volume is used differently by play type; see the PlaySound overload that takes a volume
	/// scale.
	/// </summary>
	public void PlayGlobalSound(GLEnum.SoundPlayType type, GLEnum.GlobalSound globalSoundType, float volume)
	{
		if(m_GlobalSound == null || globalSoundType == GLEnum.GlobalSound.None)
		{
			return;
		}
		
		AudioSource audioSrc = null;
		
		if(!m_GlobalSoundList.TryGetValue(globalSoundType.ToString(), out audioSrc))
		{
			GL.Inst.DebugLogWarning("SoundManager::PlaySound -> AudioSource is null: " + globalSoundType);
		}
		else
		{
			PlaySound(type, audioSrc, volume);
		}
	}

	public void PlayGlobalSound(GLEnum.SoundPlayType type, GLEnum.GlobalSound globalSoundTypeFrom, GLEnum.GlobalSound globalSoundTypeTo) 
	{
		int iFrom = (int)globalSoundTypeFrom;
		int iTo = (int)globalSoundTypeTo;

		// Random.Range with ints excludes the upper bound, so iTo + 1 makes the range inclusive:
		// From 2 To 4 calls Range(2, 5) and picks 2, 3 or 4.
		PlayGlobalSound(type, (GLEnum.GlobalSound)Random.Range(iFrom, iTo + 1));
	}

	public void PlaySceneSound(GLEnum.SoundPlayType type, object sceneSoundType) 
	{
		// The object must box an int or an int-based enum value for this unboxing; -1 means no
		// sound and returns quietly.
		if((int)sceneSoundType == -1) {
			return;
		}

		// The value is turned into a name through the sound enum of the current scene type.
		PlaySceneSound(type, GetSoundTypeString(sceneSoundType));
	}

	public void PlaySceneSound(GLEnum.SoundPlayType type, object sceneSoundTypeFrom, object sceneSoundTypeTo) 
	{
		int iFrom = (int)sceneSoundTypeFrom;
		int iTo = (int)sceneSoundTypeTo;

		// The random pick is boxed as a plain int, which GetSoundTypeString then unboxes as the
		// current scene's enum.
		PlaySceneSound(type, (object)Random.Range(iFrom, iTo + 1));
	}

	public AudioSource PlaySceneSound(GLEnum.SoundPlayType type, string sceneSoundName) 
	{
		if(m_SceneSound == null) {
			return null;
		}

		AudioSource audioSrc = null;

		if(!m_SceneSoundList.TryGetValue(sceneSoundName, out audioSrc)) { // 에러체크가 되지 않았을 시 해당 음원이 발견되지 않으면 Play를 하지 않고 리턴.
			GL.Inst.DebugLogWarning("SoundManager::PlaySound -> AudioSource is null: " + sceneSoundName);
		}
		else { // 체크 되었을 시 현재 상황과 비슷하게 Play를 실행.
			PlaySound(type, audioSrc);
		}

		return audioSrc;
	}

	public void StopGlobalSound(GLEnum.GlobalSound globalSoundType) 
	{
		if(m_GlobalSound == null) {
			return;
		}

		AudioSource audioSrc = null;

		if(!m_GlobalSoundList.TryGetValue(globalSoundType.ToString(), out audioSrc)) { // 에러체크가 되지 않았을 시 해당 음원이 발견되지 않으면 Stop을 하지 않고 리턴.
			GL.Inst.DebugLogWarning("SoundManager::StopSound -> AudioSource is null: " + globalSoundType);
		}
		else { // 체크 되었을 시 현재 상황과 비슷하게 Stop을 실행.
			// The loop flag is cleared after stopping so UpdateSoundState does not restart the
			// sound when settings are reapplied.
			audioSrc.Stop();
			audioSrc.loop = false;
		}
	}

	public void StopAllGlobalSound() 
	{
		// Every enum value is passed on, so each value without a loaded source logs a warning.
		int iCount = (int)GLEnum.GlobalSound.Count;

		for(int i=0; i<iCount; i++) 
			StopGlobalSound((GLEnum.GlobalSound)i);
	}

	public void StopSceneSound(object sceneSoundType) 
	{
		StopSceneSound(GetSoundTypeString(sceneSoundType));
	}

	public void StopSceneSound(string sceneSoundName) 
	{
		if(m_SceneSound == null) {
			return;
		}

		AudioSource audioSrc = null;

		if(!m_SceneSoundList.TryGetValue(sceneSoundName, out audioSrc)) { // 에러체크가 되지 않았을 시 해당 음원이 발견되지 않으면 Stop을 하지 않고 리턴.
			GL.Inst.DebugLogWarning("SoundManager::StopSound -> AudioSource is null: " + sceneSoundName);
		}
		else { // 체크 되었을 시 현재 상황과 비슷하게 Stop을 실행.
			audioSrc.Stop();
			audioSrc.loop = false;
		}
	}

	public void StopAllSceneSound(bool includeLoopType) 
	{
		if(m_SceneSound == null || m_SceneSoundList == null || m_SceneSoundList.Count == 0) {
			return;
		}

		foreach(AudioSource _audioSrc in m_SceneSoundList.Values) 
		{
			// Non-looping sources are always stopped; looping ones only when includeLoopType is
			// true. For example, with false a looping BGM keeps playing while one-shot effects
			// stop.
			if(_audioSrc.loop == false || _audioSrc.loop == includeLoopType) 
			{
				_audioSrc.Stop();
				_audioSrc.loop = false;
			}
		}
	}

	public void SetGlobalSoundVolume(GLEnum.GlobalSound _soundType, float _volume) 
	{
		if(m_GlobalSound == null || _soundType == GLEnum.GlobalSound.None) {
			return;
		}

		AudioSource audioSrc = null;

		if(!m_GlobalSoundList.TryGetValue(_soundType.ToString(), out audioSrc)) { // 에러체크가 되지 않았을 시 해당 음원이 발견되지 않으면 볼륨을 설정하지 않고 리턴.
			GL.Inst.DebugLogWarning("SoundManager::PlaySound -> AudioSource is null: " + _soundType);
		}
		else { // 체크 되었을 시 볼륨을 설정.
			SetSoundVolume(audioSrc, _volume);
		}
	}

	public float GetGlobalSoundVolume(GLEnum.GlobalSound _soundType)
	{
		if(m_GlobalSound == null || _soundType == GLEnum.GlobalSound.None)
		{
			return 0;
		}

		AudioSource audioSrc = null;
		float volume = 0.0f;

		if(!m_GlobalSoundList.TryGetValue(_soundType.ToString(), out audioSrc))
		{ // 에러체크가 되지 않았을 시 해당 음원이 발견되지 않으면 0을 리턴.
			GL.Inst.DebugLogWarning("SoundManager::PlaySound -> AudioSource is null: " + _soundType);
		}
		else
		{ // 체크 되었을 시 현재 볼륨을 가져옴.
			volume = GetSoundVolume(audioSrc);
		}

		return volume;
	}

	public void SetSceneSoundVolume(string _soundName, float _volume, float _delay = 0.0f)
	{
		if(m_SceneSound == null) {
			return;
		}

		AudioSource audioSrc = null;

		if(!m_SceneSoundList.TryGetValue(_soundName, out audioSrc)) { // 에러체크가 되지 않았을 시 해당 음원이 발견되지 않으면 볼륨을 설정하지 않고 리턴.
			GL.Inst.DebugLogWarning("SoundManager::PlaySound -> AudioSource is null: " + _soundName);
		}
		else {
			// A positive delay applies the volume after that many seconds through a coroutine;
			// zero or a negative delay sets it at once.
			if(_delay > 0.0f)
			{
				StopCoroutine("C_SetSceneSoundVolume");
				StartCoroutine(C_SetSceneSoundVolume(audioSrc, _volume, _delay));
				
			}
			else 
			{
				SetSoundVolume(audioSrc, _volume);
			}
		}
	}

	private IEnumerator C_SetSceneSoundVolume(AudioSource _audioSrc, float _volume, float _delay)
	{
		// WaitForSeconds counts scaled time, so a timeScale of 0 holds the change back.
		yield return new WaitForSeconds(_delay);
		
		SetSoundVolume(_audioSrc, _volume);
	}

	public float GetSceneSoundVolume(string _soundName)
	{
		if(m_SceneSound == null) {
			return 0;
		}
		
		AudioSource audioSrc = null;
		float volume = 0.0f;

		if(!m_SceneSoundList.TryGetValue(_soundName, out audioSrc)) { // 에러체크가 되지 않았을 시 해당 음원이 발견되지 않으면 0을 리턴.
			GL.Inst.DebugLogWarning("SoundManager::PlaySound -> AudioSource is null: " + _soundName);
		}
		else { // 체크 되었을 시 현재 볼륨을 가져옴.
			volume = GetSoundVolume(audioSrc);
		}
		
		return volume;
	}

	/// <summary>
	/// Reapplies BGMOn and EFMOn to every source in both sets. When a flag is on, stopped looping
	/// sources of that kind start again. When it is off, all sources of that kind stop but keep
	/// their loop flag, so a later call with the flag on restarts them. Non-looping sources are
	/// never started here.
	/// </summary>
	public void UpdateSoundState() 
	{
		if(DM.Inst.ConfigData.BGMOn) // BGM 켜기
		{ 
			foreach(AudioSource _audioSrc in m_GlobalSoundList.Values) {
				if(IsBGM(_audioSrc) && _audioSrc.loop && !_audioSrc.isPlaying) {
					_audioSrc.Play();
				}
			}
			
			foreach(AudioSource _audioSrc in m_SceneSoundList.Values) {
				if(IsBGM(_audioSrc) && _audioSrc.loop && !_audioSrc.isPlaying) {
					_audioSrc.Play();
				}
			}
		}
		else // BGM 끄기
		{ 
			foreach(AudioSource _audioSrc in m_GlobalSoundList.Values) {
				if(IsBGM(_audioSrc)) {
					_audioSrc.Stop();
				}
			}
			
			foreach(AudioSource _audioSrc in m_SceneSoundList.Values) {
				if(IsBGM(_audioSrc)) {
					_audioSrc.Stop();
				}
			}
		}
		
		if(DM.Inst.ConfigData.EFMOn) // Sound 켜기
		{ 
			foreach(AudioSource _audioSrc in m_GlobalSoundList.Values) {
				if(IsEFM(_audioSrc) && _audioSrc.loop && !_audioSrc.isPlaying) {
					_audioSrc.Play();
				}
			}
			
			foreach(AudioSource _audioSrc in m_SceneSoundList.Values) {
				if(IsEFM(_audioSrc) && _audioSrc.loop && !_audioSrc.isPlaying) {
					_audioSrc.Play();
				}
			}
		}
		else // Sound 끄기
		{ 
			foreach(AudioSource _audioSrc in m_GlobalSoundList.Values) {
				if(IsEFM(_audioSrc)) {
					_audioSrc.Stop();
				}
			}
			
			foreach(AudioSource _audioSrc in m_SceneSoundList.Values) {
				if(IsEFM(_audioSrc)) {
					_audioSrc.Stop();
				}
			}
		}
	}

	private void AddAudioClip(GLEnum.SceneType sceneType, string soundName, bool isLocal) 
	{
		AudioClip audioClip = null;

		if(isLocal == true) {
			// Resources.Load takes the folder plus the name, e.g. "AudioClips/LogoScene/" +
			// soundName, without a file extension.
			audioClip = Resources.Load(string.Format(SOUND_RES_PATH, sceneType.ToString()) + soundName, typeof(AudioClip)) as AudioClip;
		}
		else {
			audioClip = GL.Inst.ResourceMgr.GetAudioClip(string.Format(SOUND_RES_PATH, sceneType.ToString()), soundName);
		}

		if(audioClip != null) 
		{
			AudioSource audioSrc = m_SceneSound.AddComponent<AudioSource>();
			
			audioSrc.playOnAwake = false;
			audioSrc.loop = false;
			
			audioSrc.clip = audioClip;
			
			// Keyed by the loaded clip's name, not soundName, so the two must match for later
			// lookups by name.
			m_SceneSoundList.Add(audioSrc.clip.name, audioSrc);
		}
	}

	/// <summary>
	/// Unboxes the value as the current scene's sound enum and returns its name. For scene types
	/// not listed, including both Orpheus scenes, it returns string.Empty.
	/// </summary>
	private string GetSoundTypeString(object sceneSoundType) 
	{
		string soundType = string.Empty;

		switch(m_CurrSceneType) 
		{
		case GLEnum.SceneType.LogoScene:
			soundType = ((GLEnum.LogoSceneSound)sceneSoundType).ToString();
			break;

		case GLEnum.SceneType.LoginScene:
			soundType = ((GLEnum.LoginSceneSound)sceneSoundType).ToString();
			break;

		case GLEnum.SceneType.TerritoryScene:
			soundType = ((GLEnum.TerritorySceneSound)sceneSoundType).ToString();
			break;

		case GLEnum.SceneType.VisualNovelScene:
			soundType = ((GLEnum.VisualNovelSceneSound)sceneSoundType).ToString();
			break;

		case GLEnum.SceneType.ShrineScene:
			soundType = ((GLEnum.ShrineSceneSound)sceneSoundType).ToString();
			break;

		case GLEnum.SceneType.BattleScene:
		case GLEnum.SceneType.BattleFieldScene:
			soundType = ((GLEnum.BattleSceneSound)sceneSoundType).ToString();
			break;
		}

		return soundType;
	}

	private void PlaySound(GLEnum.SoundPlayType type, AudioSource audioSrc) 
	{
		switch(type) 
		{
		case GLEnum.SoundPlayType.OneShot:
			if(CanPlaySound(audioSrc)) {
				// PlayOneShot ignores the loop flag and lets several plays of the clip overlap on
				// one source.
				audioSrc.PlayOneShot(audioSrc.clip);
			}
			break;
			
		case GLEnum.SoundPlayType.Loop:
			// The loop flag is set before the check, so a looping sound refused now (e.g. BGM off)
			// is still started later by UpdateSoundState.
			audioSrc.loop = true;

			if(CanPlaySound(audioSrc)) {
				audioSrc.Play();
			}
			break;
		}
	}

	private void PlaySound(GLEnum.SoundPlayType type, AudioSource audioSrc, float volumeScale)
	{
		switch(type) 
		{
		case GLEnum.SoundPlayType.OneShot:
			if(CanPlaySound(audioSrc)) {
				// Here volumeScale scales the source's volume for this shot only; in the Loop case
				// it replaces the source volume and stays set.
				audioSrc.PlayOneShot(audioSrc.clip, volumeScale);
			}
			break;
			
		case GLEnum.SoundPlayType.Loop:
			audioSrc.loop = true;
			
			if(CanPlaySound(audioSrc)) {
				audioSrc.volume = volumeScale;
				audioSrc.Play();
			}
			break;
		}
	}

	/// <summary>
	/// BGM plays only when enabled and not already playing, so asking again for a playing loop does
	/// not restart it. Effects play whenever enabled, even while the source is playing.
	/// </summary>
	private bool CanPlaySound(AudioSource audioSrc) 
	{
		if(IsBGM(audioSrc) && DM.Inst.ConfigData.BGMOn && !audioSrc.isPlaying) {
			return true;
		}

		if(IsEFM(audioSrc) && DM.Inst.ConfigData.EFMOn) {
			return true;
		}

		return false;
	}

	private void SetSoundVolume(AudioSource audioSrc, float _volume) 
	{
		if(audioSrc == null) {
			return;
		}
		
		audioSrc.volume = _volume;
	}

	private float GetSoundVolume(AudioSource audioSrc)
	{
		if(audioSrc == null)
		{
			return 0.0f;
		}

		return audioSrc.volume;
	}

	private bool IsBGM(AudioSource audioSrc) 
	{
		// E.g. "BGM_Title" counts as BGM; a null clip counts as neither.
		return audioSrc.clip != null && audioSrc.clip.name.StartsWith(BGMSOUND_PRE_STRING);
	}

	private bool IsEFM(AudioSource audioSrc) 
	{
		return audioSrc.clip != null && audioSrc.clip.name.StartsWith(EFMSOUND_PRE_STRING);
	}

	private void MakeCurrentSceneSoundListDebug() 
	{
		string path = System.Reflection.Assembly.GetAssembly(GetType()).Location;
		path = path.Substring(0, path.LastIndexOf("\\"));
		path = path.Substring(0, path.LastIndexOf("\\") + 1);
		path += "Audio\\";
		path = "file:\\\\" + path;
		path = path.Replace('\\', '/');

		switch(m_CurrSceneType) 
		{
		case GLEnum.SceneType.LogoScene:
			for(int i=0; i<(int)GLEnum.LogoSceneSound.Count; i++) 
				LoadAudioClip(path, ((GLEnum.LogoSceneSound)i).ToString());
			break;
			
		case GLEnum.SceneType.LoginScene:
			for(int i=0; i<(int)GLEnum.LoginSceneSound.Count; i++) 
				LoadAudioClip(path, ((GLEnum.LoginSceneSound)i).ToString());
			break;
			
		case GLEnum.SceneType.TerritoryScene:
			for(int i=0; i<(int)GLEnum.TerritorySceneSound.Count; i++) 
				LoadAudioClip(path, ((GLEnum.TerritorySceneSound)i).ToString());
			break;
			
		case GLEnum.SceneType.VisualNovelScene:
			for(int i=0; i<(int)GLEnum.VisualNovelSceneSound.Count; i++) 
				LoadAudioClip(path, ((GLEnum.VisualNovelSceneSound)i).ToString());
			break;
			
		case GLEnum.SceneType.ShrineScene:
			for(int i=0; i<(int)GLEnum.ShrineSceneSound.Count; i++) 
				LoadAudioClip(path, ((GLEnum.ShrineSceneSound)i).ToString());
			break;
		}
	}

	private void LoadAudioClip(string path, string name) 
	{
		// The file is the sound name plus ".wav" in the folder built by the caller.
		WWW www = new WWW(path + name + ".wav");
		while(!www.isDone) { // 로드 타임 조금 만큼 Thread.Sleep을 준다.
			System.Threading.Thread.Sleep(10);
		}
		
		// Both flags false request a 2D clip that is fully loaded rather than streamed, decoded as
		// WAV.
		AudioClip audioClip = www.GetAudioClip(false, false, AudioType.WAV);
		// Renamed so the key added below is the enum name passed in, whatever the file's clip was
		// called.
		audioClip.name = name;
		
		AudioSource audioSrc = m_SceneSound.AddComponent<AudioSource>();
		
		audioSrc.playOnAwake = false;
		audioSrc.clip = audioClip;
		
		m_SceneSoundList.Add(audioClip.name, audioSrc);
	}
}
