/// <summary>
/// Drives a ring of 24 lamps and six rate lamps through a string-keyed state machine polled each
/// frame in Update, with two audio sources added at runtime for effects and music. Update runs
/// PB_Init to find the lamps and then idles in PB_S1 with two opposed spinning lamps.
/// Start_RunLight begins a spin that accelerates and laps until MaLiData.R_Start_Ok becomes 1, then
/// counts down to MaLiData.R_LightNum, either as a single lamp (PB_RunLight_2/3) or as a five-lamp
/// train (PB_Train_2/3), before blinking in PB_RunLight_OK. All states share one timestamp,
/// NowTimer, reset at each step and transition, and Light24_sw, which holds each lamp's remaining
/// glow. Init_Light must have run before Start_RunLight, Open_GoEnd or any lamp state.
/// </summary>
[System.Serializable]
public class Ani_MaLiOpen : UnityEngine.MonoBehaviour
{
    public UnityEngine.AudioSource Sound_Eft;
    public UnityEngine.AudioSource Sound_Music;
    public UnityEngine.Texture2D[] Light_Tx;
    /// <summary>
    /// Lamp objects Light_1..Light_24 stored at indices 0..23; every place that steps an index
    /// wraps it at 24.
    /// </summary>
    private UnityEngine.GameObject[] Roll_Light = new UnityEngine.GameObject[24];
    /// <summary>
    /// Rate lamps BetLight_0..BetLight_5; indices 0–2 and 3–5 form two groups, and ShowRunRateLight
    /// lights one lamp from each.
    /// </summary>
    private UnityEngine.GameObject[] Bet_Light = new UnityEngine.GameObject[6];
    /// <summary>
    /// Click played on each lamp step.
    /// </summary>
    public UnityEngine.AudioClip RunLight;
    /// <summary>
    /// Remaining glow per ring lamp, set to 1 or 0.3 when lit; CheckLightTimer counts it down and
    /// hides the lamp at 0, and a value above 0 means the lamp counts as lit.
    /// </summary>
    private float[] Light24_sw = new float[24];
    /// <summary>
    /// Current state name read by Update's switch; a name with no case, such as PB_End, leaves
    /// Update idle.
    /// </summary>
    public string OpenFlow_PB = string.Empty;
    /// <summary>
    /// Steps left in the current fast phase; PB_RunLight_1 subtracts 10 per step, the other phases
    /// subtract 1.
    /// </summary>
    private int Run1;
    /// <summary>
    /// Steps left in the slow final phase (PB_RunLight_3 or PB_Train_3), chosen as 3–6, or 1 for
    /// IsOnceMore_Add.
    /// </summary>
    private int Run2;
    private int Run3;
    /// <summary>
    /// Index into Light_Tx used for lamps lit during a run.
    /// </summary>
    private int Light_mode;
    private bool IsTrainLightMode;
    /// <summary>
    /// Lead lamp index 0..23; the result lamp ends up here.
    /// </summary>
    private int Start_a;
    /// <summary>
    /// Second idle lamp, kept 12 places (half the ring) from Start_a in PB_S1.
    /// </summary>
    private int Start_b = 12;
    private int c_cnt;
    /// <summary>
    /// Start_c cycles 0–2 and Start_d cycles 3–5; Start_d begins at 2, so its first advance lights
    /// lamp 3.
    /// </summary>
    private int Start_c;
    private int Start_d = 2;
    /// <summary>
    /// Accumulates 100 × deltaTime; the rate lamps shift each time it reaches 10, about every 0.1
    /// s.
    /// </summary>
    private float Start_Cnt;
    /// <summary>
    /// Time.time of the last DelayTime_Zero, shared by every timed state.
    /// </summary>
    private float NowTimer;

    public virtual void Start()
    {
        // Both sources are created here and assigned over whatever the public fields held; the
        // music then loops MUSIC01 right away.
        Sound_Eft = this.gameObject.AddComponent<UnityEngine.AudioSource>();
        this.Sound_Eft.rolloffMode = UnityEngine.AudioRolloffMode.Linear;
        this.Sound_Music = this.gameObject.AddComponent<UnityEngine.AudioSource>();
        this.Sound_Music.rolloffMode = UnityEngine.AudioRolloffMode.Linear;
        this.Sound_Music.clip = (UnityEngine.AudioClip)UnityEngine.Resources.Load("MaLi/Audio/MUSIC01", typeof(UnityEngine.AudioClip));
        this.Sound_Music.loop = true;
        this.Sound_Music.Play();
    }

    /// <summary>
    /// Finds all lamps by name and hides them, except ring lamp 0 and rate lamps 0 and 5. Names are
    /// 1-based for the ring, so Light_1 goes to index 0. Every named object must exist, because
    /// GameObject.Find returns null when none is found and the following GetComponent call would
    /// then throw.
    /// </summary>
    public virtual void Init_Light()
    {
        int i;
        for (i = 1; i < 25; i++) {
            this.Roll_Light[i - 1] = UnityEngine.GameObject.Find(("Light_" + i));
            this.Roll_Light[i - 1].GetComponent<UnityEngine.Renderer>().enabled = false;
        }
        this.Roll_Light[0].GetComponent<UnityEngine.Renderer>().enabled = true;
        for (i = 0; i < 6; i++) {
            this.Bet_Light[i] = UnityEngine.GameObject.Find(("BetLight_" + i));
            this.Bet_Light[i].GetComponent<UnityEngine.Renderer>().enabled = false;
        }
        this.Bet_Light[0].GetComponent<UnityEngine.Renderer>().enabled = true;
        this.Bet_Light[5].GetComponent<UnityEngine.Renderer>().enabled = true;
    }

    /// <summary>
    /// Mode 1 plays the step click once. Mode 2 plays Put08 without setting loop, so the previous
    /// loop setting carries over. Any other value does nothing.
    /// </summary>
    public virtual void PlaySound_Eft(int mode)
    {
        if (mode == 1) {
            this.Sound_Eft.clip = this.RunLight;
            this.Sound_Eft.loop = false;
            this.Sound_Eft.Play();
        }
        if (mode == 2) {
            this.Sound_Eft.clip = (UnityEngine.AudioClip)UnityEngine.Resources.Load("MaLi/Audio/Put08", typeof(UnityEngine.AudioClip));
            this.Sound_Eft.Play();
        }
    }

    public virtual void Play_Music()
    {
        this.Sound_Music.clip = null;
        // Random.Range(0, 2) with ints yields 0 or 1, so this loads MUSIC01 or MUSIC02 and plays
        // it once.
        this.Sound_Music.clip = (UnityEngine.AudioClip)UnityEngine.Resources.Load(("MaLi/Audio/MUSIC0" + (1 + UnityEngine.Random.Range(0, 2))), typeof(UnityEngine.AudioClip));
        this.Sound_Music.loop = false;
        this.Sound_Music.Play();
    }

    public virtual void Close_Music()
    {
        this.Sound_Music.Stop();
    }

    /// <summary>
    /// Runs one frame of the state named by OpenFlow_PB. Each timed state tests DelayTime_Chk,
    /// takes one lamp step, then calls DelayTime_Zero so the next delay counts from that step.
    /// </summary>
    public virtual void Update()
    {
        int y;
        int t;
        UnityEngine.Color c;
        switch (this.OpenFlow_PB) {
        // Open_ini only sets indices and glow values, so it can run before Init_Light fills the
        // lamp arrays.
        case "PB_Init":
            this.Open_ini();
            this.Init_Light();
            this.DelayTime_Zero();
            this.SetFlow_PB("PB_S1");
            break;
        case "PB_S1":
        // Idle spin: every 0.06 s both lamps advance one place. At fade speed 5, a lamp lit at 1
        // lasts about 0.2 s, which leaves a tail of roughly three lamps behind each.
        if (this.DelayTime_Chk(0.06f)) {
            this.Start_a++;
            this.Start_b++;
            if (this.Start_a > 23) {
                this.Start_a = 0;
            }
            if (this.Start_b > 23) {
                this.Start_b = 0;
            }
            this.Light24_sw[this.Start_a] = 1f;
            this.Light24_sw[this.Start_b] = 1f;
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().enabled = true;
            c = this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.color;
            c.a = 1f;
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.color = c;
            // Light_Tx needs at least two textures, since the two idle lamps use 0 and 1.
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.mainTexture = this.Light_Tx[0];
            this.Roll_Light[this.Start_b].GetComponent<UnityEngine.Renderer>().enabled = true;
            c = this.Roll_Light[this.Start_b].GetComponent<UnityEngine.Renderer>().material.color;
            c.a = 1f;
            this.Roll_Light[this.Start_b].GetComponent<UnityEngine.Renderer>().material.color = c;
            this.Roll_Light[this.Start_b].GetComponent<UnityEngine.Renderer>().material.mainTexture = this.Light_Tx[1];
            this.DelayTime_Zero();
        }
        this.CheckLightTimer(5);
            break;
        case "PB_RunLight_1":
            // Fast start: the delay is 0.001 + 0.001 × Run1, so it shrinks from 0.151 s as Run1
            // drops 150, 140 … 10, 0, and the spin speeds up over 15 steps. Run1 must start at a
            // multiple of 10; otherwise it skips 0 and neither this step test nor the exit test
            // below passes again.
            if (this.DelayTime_Chk((0.001f + (this.Run1 * 0.001f))) && this.Run1 > 0) {
            this.Start_a++;
            if (this.Start_a > 23) {
                this.Start_a = 0;
            }
            this.Light24_sw[this.Start_a] = 1f;
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().enabled = true;
            c = this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.color;
            c.a = 1f;
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.color = c;
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.mainTexture = this.Light_Tx[this.Light_mode];
            this.DelayTime_Zero();
            this.Run1 -= 10;
            this.Sound_Eft.clip = this.RunLight;
            this.Sound_Eft.loop = false;
            this.Sound_Eft.Play();
        }
        this.CheckLightTimer(5);
        // Leaves only once the lead lamp's glow has faded to 0, so the tail finishes before the
        // laps begin.
        if (this.Run1 == 0 && this.Light24_sw[this.Start_a] == 0) {
            this.DelayTime_Zero();
            this.SetFlow_PB("PB_RunLight_1_1");
            // 24 steps make exactly one lap in the next phase.
            this.Run1 = 24;
        }
        this.ShowRunRateLight();
            break;
        case "PB_RunLight_1_1":
            // Lap phase: the delay is about 0.0034 s at Run1 = 24, so usually one step per frame.
            // Each lamp starts at 0.3 and, at speed 6, fades within about 0.05 s, giving a short
            // tail.
            if (this.DelayTime_Chk((0.001f + (this.Run1 * 0.0001f))) && this.Run1 > 0) {
            this.Start_a++;
            if (this.Start_a > 23) {
                this.Start_a = 0;
            }
            this.Light24_sw[this.Start_a] = 0.3f;
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().enabled = true;
            c = this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.color;
            c.a = 1f;
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.color = c;
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.mainTexture = this.Light_Tx[this.Light_mode];
            this.DelayTime_Zero();
            this.Run1--;
            this.Sound_Eft.clip = this.RunLight;
            this.Sound_Eft.loop = false;
            this.Sound_Eft.Play();
        }
        this.CheckLightTimer(6);
        // No result yet (R_Start_Ok is 0): run another 24-step lap.
        if (this.Run1 == 0 && this.Light24_sw[this.Start_a] == 0 && MaLiData.R_Start_Ok == 0) {
            this.Run1 = 24;
        }
        if (this.Run1 == 0 && this.Light24_sw[this.Start_a] == 0 && MaLiData.R_Start_Ok == 1) {
            // A nonzero R_LightNum5[4] picks the train finish and switches the music to train00.
            if (MaLiData.R_LightNum5[4] != 0) {
                this.Run2 = (3 + UnityEngine.Random.Range(0, 4));
                // Run1 + Run2 = 48 + R_LightNum + 24 − Start_a, which equals R_LightNum plus 72
                // modulo 24, so the lead stops on R_LightNum after at least two extra laps.
                // Example: Start_a 5, R_LightNum 10 and Run2 4 give Run1 73; 5 + 73 lands on 6,
                // and four slow steps reach 10.
                this.Run1 = (48 + (MaLiData.R_LightNum + 24 - this.Start_a)) - this.Run2;
                this.DelayTime_Zero();
                this.SetFlow_PB("PB_Train_2");
                this.Sound_Music.clip = null;
                this.Sound_Music.clip = (UnityEngine.AudioClip)UnityEngine.Resources.Load("MaLi/Audio/train00", typeof(UnityEngine.AudioClip));
                this.Sound_Music.loop = false;
                this.Sound_Music.Play();
                // Makes PB_RunLight_OK blink five lamps instead of one.
                this.IsTrainLightMode = true;
            } else {
                if (MaLiData.IsOnceMore_Add == 0) {
                    this.Run2 = (3 + UnityEngine.Random.Range(0, 4));
                    this.Run1 = (48 + (MaLiData.R_LightNum + 24 - this.Start_a)) - this.Run2;
                } else {
                    // With IsOnceMore_Add set, there are no extra laps and only one slow step.
                    // Example: Start_a 20 and R_LightNum 3 give Run1 6, which reaches lamp 2, and
                    // the last step lands on 3. For R_LightNum 0–23 the sum is at least 1, so Run1
                    // is never negative.
                    this.Run2 = 1;
                    this.Run1 = (0 + (MaLiData.R_LightNum + 24 - this.Start_a)) - this.Run2;
                }
                this.DelayTime_Zero();
                this.SetFlow_PB("PB_RunLight_2");
            }
        }
            break;
        case "PB_RunLight_2":
            if (this.DelayTime_Chk((0.001f + (this.Run1 * 0.0001f))) && this.Run1 > 0) {
            this.Start_a++;
            if (this.Start_a > 23) {
                this.Start_a = 0;
            }
            this.Light24_sw[this.Start_a] = 0.3f;
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().enabled = true;
            c = this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.color;
            c.a = 1f;
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.color = c;
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.mainTexture = this.Light_Tx[this.Light_mode];
            this.DelayTime_Zero();
            this.Run1--;
            this.Sound_Eft.clip = this.RunLight;
            this.Sound_Eft.loop = false;
            this.Sound_Eft.Play();
        }
        this.CheckLightTimer(6);
        // After the tail fades, the lead is relit at full glow and handed to PB_RunLight_3. That
        // state never calls CheckLightTimer, so the lamp stays lit.
        if (this.Run1 == 0 && this.Light24_sw[this.Start_a] == 0) {
            this.Run1 = (3 + UnityEngine.Random.Range(0, 4));
            this.Light24_sw[this.Start_a] = 1f;
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().enabled = true;
            c = this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.color;
            c.a = 1f;
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.color = c;
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.mainTexture = this.Light_Tx[this.Light_mode];
            this.DelayTime_Zero();
            this.SetFlow_PB("PB_RunLight_3");
        }
        this.ShowRunRateLight();
            break;
        case "PB_RunLight_3":
            this.ShowRunRateLight();
        // Final crawl: the delay is 1.2 − 0.15 × Run2, so with Run2 at 4 the steps wait 0.6, 0.75,
        // 0.9 and 1.05 s, slowing toward the result. Each step hides the old lamp and shows the
        // next, so only one lamp is lit, with glow 0.
        if (this.DelayTime_Chk((1.2f - (this.Run2 * 0.15f))) && this.Run2 > 0) {
            this.Light24_sw[this.Start_a] = 0;
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().enabled = false;
            this.Start_a++;
            if (this.Start_a > 23) {
                this.Start_a = 0;
            }
            this.Light24_sw[this.Start_a] = 0;
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().enabled = true;
            c = this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.color;
            c.a = 1f;
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.color = c;
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.mainTexture = this.Light_Tx[this.Light_mode];
            this.DelayTime_Zero();
            this.Run2--;
            // Landing: plays Put08, switches straight to PB_RunLight_OK without going through
            // SetFlow_PB's log, and lights the result rate lamps.
            if (this.Run2 == 0) {
                this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().enabled = true;
                c = this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.color;
                c.a = 1f;
                this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.color = c;
                this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.mainTexture = this.Light_Tx[this.Light_mode];
                this.DelayTime_Zero();
                this.Sound_Eft.clip = (UnityEngine.AudioClip)UnityEngine.Resources.Load("Mali/Audio/Put08", typeof(UnityEngine.AudioClip));
                this.Sound_Eft.Play();
                this.OpenFlow_PB = "PB_RunLight_OK";
                this.ShowRunRateLight_OK();
            } else {
                this.Sound_Eft.clip = this.RunLight;
                this.Sound_Eft.loop = false;
                this.Sound_Eft.Play();
            }
        }
            break;
        case "PB_Train_3":
            this.ShowRunRateLight();
        // Train crawl: same timing as PB_RunLight_3, but lamps get glow 1 and only
        // CheckTrainLightTimer(5) hides them, so five lamps move together.
        if (this.DelayTime_Chk((1.2f - (this.Run2 * 0.15f))) && this.Run2 > 0) {
            this.Start_a++;
            if (this.Start_a > 23) {
                this.Start_a = 0;
            }
            this.Light24_sw[this.Start_a] = 1f;
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().enabled = true;
            c = this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.color;
            c.a = 1f;
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.color = c;
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.mainTexture = this.Light_Tx[this.Light_mode];
            this.DelayTime_Zero();
            this.Run2--;
            if (this.Run2 == 0) {
                this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().enabled = true;
                c = this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.color;
                c.a = 1f;
                this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.color = c;
                this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.mainTexture = this.Light_Tx[this.Light_mode];
                this.DelayTime_Zero();
                this.Sound_Eft.clip = (UnityEngine.AudioClip)UnityEngine.Resources.Load("Mali/Audio/Put08", typeof(UnityEngine.AudioClip));
                this.Sound_Eft.Play();
                this.SetFlow_PB("PB_RunLight_OK");
                this.ShowRunRateLight_OK();
            } else {
                this.Sound_Eft.clip = this.RunLight;
                this.Sound_Eft.loop = false;
                this.Sound_Eft.Play();
            }
        }
        this.CheckTrainLightTimer(5);
            break;
        case "PB_Train_2":
            // Train run: the delay is 0.03 s plus 0.0001 × Run1, slower than the lap phase. Lamps
            // get glow 1 and are not faded, and CheckTrainLightTimer(5) keeps lamps Start_a − 4 …
            // Start_a lit.
            if (this.DelayTime_Chk((0.03f + (this.Run1 * 0.0001f))) && this.Run1 > 0) {
            this.Start_a++;
            if (this.Start_a > 23) {
                this.Start_a = 0;
            }
            this.Light24_sw[this.Start_a] = 1f;
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().enabled = true;
            c = this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.color;
            c.a = 1f;
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.color = c;
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.mainTexture = this.Light_Tx[this.Light_mode];
            this.DelayTime_Zero();
            this.Run1--;
            this.Sound_Eft.clip = this.RunLight;
            this.Sound_Eft.loop = false;
            this.Sound_Eft.Play();
        }
        // Unlike the single-lamp states, this does not wait for a fade, since train lamps are
        // hidden only by CheckTrainLightTimer.
        if (this.Run1 == 0) {
            this.Light24_sw[this.Start_a] = 1f;
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().enabled = true;
            c = this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.color;
            c.a = 1f;
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.color = c;
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.mainTexture = this.Light_Tx[this.Light_mode];
            this.DelayTime_Zero();
            this.SetFlow_PB("PB_Train_3");
        }
        this.CheckTrainLightTimer(5);
        this.ShowRunRateLight();
            break;
        case "PB_RunLight_OK":
            // Result blink: every 0.1 s the alpha flips between 1 and 0, a full on-off cycle of
            // 0.2 s. The exact comparison with 1 relies on these lamps having been set to 1f
            // rather than a faded 0.8 or 0.6.
            if (!this.DelayTime_Chk(0.1f)) {
                break;
            }
            this.DelayTime_Zero();
            if (this.IsTrainLightMode) {
                t = this.Start_a;
                // Blinks the five train lamps from Start_a down to Start_a − 4, wrapping below 0;
                // for example, Start_a 2 covers 2, 1, 0, 23 and 22.
                for (y = 0; y < 5; y++) {
                    t = this.Start_a - y;
                    if (t < 0) {
                        t += 24;
                    }
                    if (this.Roll_Light[t].GetComponent<UnityEngine.Renderer>().material.color.a == 1f) {
                        c = this.Roll_Light[t].GetComponent<UnityEngine.Renderer>().material.color;
                        c.a = 0f;
                        this.Roll_Light[t].GetComponent<UnityEngine.Renderer>().material.color = c;
                    } else {
                        c = this.Roll_Light[t].GetComponent<UnityEngine.Renderer>().material.color;
                        c.a = 1f;
                        this.Roll_Light[t].GetComponent<UnityEngine.Renderer>().material.color = c;
                    }
                }
            } else if (this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.color.a == 1f) {
                c = this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.color;
                c.a = 0f;
                this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.color = c;
            } else {
                c = this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.color;
                c.a = 1f;
                this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.color = c;
                this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.mainTexture = this.Light_Tx[this.Light_mode];
            }
            break;
        case "PB_GoEnd":
            // Stops effects, hides all ring lamps, leaves only the lead lamp lit with the run's
            // texture, then idles in PB_End.
            this.Sound_Eft.Stop();
            this.CloseAll(false);
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().enabled = true;
            c = this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.color;
            c.a = 1f;
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.color = c;
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.mainTexture = this.Light_Tx[this.Light_mode];
            this.OpenFlow_PB = "PB_End";
            break;
        }
    }

    /// <summary>
    /// Starts a spin with texture Light_inx from the current lead lamp. Clearing R_Start_Ok keeps
    /// the lap phase looping until it is set to 1, which must therefore happen after this call.
    /// Run1 = 150 is the multiple of 10 that PB_RunLight_1 needs.
    /// </summary>
    public virtual void Start_RunLight(int Light_inx)
    {
        this.Light_mode = Light_inx;
        MaLiData.R_Start_Ok = 0;
        this.Run1 = 150;
        this.DelayTime_Zero();
        this.Light24_sw[this.Start_a] = 1f;
        this.IsTrainLightMode = false;
        this.SetFlow_PB("PB_RunLight_1");
    }

    /// <summary>
    /// Ends from any state. Returns false if already at PB_End. Otherwise it stops the music
    /// (PB_GoEnd stops the effect source instead), hides all lamps, relights the lead at full alpha
    /// without changing its texture, and returns true.
    /// </summary>
    public virtual bool Open_GoEnd()
    {
        if (this.OpenFlow_PB == "PB_End") {
            return false;
        } else {
            this.Sound_Music.Stop();
            this.CloseAll(false);
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().enabled = true;
            UnityEngine.Color c = this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.color;
            c.a = 1f;
            this.Roll_Light[this.Start_a].GetComponent<UnityEngine.Renderer>().material.color = c;
            this.OpenFlow_PB = "PB_End";
            return true;
        }
    }

    public virtual void SetFlow_PB(string ToDo)
    {
        // Logs each transition as old-->new; the places that assign OpenFlow_PB directly are not
        // logged.
        UnityEngine.Debug.Log(((this.OpenFlow_PB + "-->") + ToDo));
        this.OpenFlow_PB = ToDo;
    }

    /// <summary>
    /// Places the idle lamps half a ring apart, at 0 and 12, each at full glow.
    /// </summary>
    public virtual void Open_ini()
    {
        this.Start_a = 0;
        this.Start_b = 12;
        this.Light24_sw[this.Start_a] = 1;
        this.Light24_sw[this.Start_b] = 1;
    }

    public virtual void CloseAll(bool sw)
    {
        int i;
        // Clears glow as well as hiding, so both timer methods then treat every lamp as off.
        for (i = 0; i < 24; i++) {
            this.Light24_sw[i] = 0;
            this.Roll_Light[i].GetComponent<UnityEngine.Renderer>().enabled = false;
        }
    }

    /// <summary>
    /// Hides the single lamp LightNum places behind the lead, wrapping; for example, Start_a 2 and
    /// LightNum 5 give index 21. It is called every frame, and the lead moves one place per step,
    /// so the lit tail stays at LightNum lamps.
    /// </summary>
    public virtual void CheckTrainLightTimer(int LightNum)
    {
        int index;
        index = (this.Start_a - LightNum);
        if (index < 0) {
            index += 24;
        }
        if (this.Light24_sw[index] <= 0) {
            return;
        }
        this.c_cnt++;
        this.Light24_sw[index] = 0;
        this.Roll_Light[index].GetComponent<UnityEngine.Renderer>().enabled = false;
    }

    /// <summary>
    /// Fades each lamp with glow above 0 by speed × deltaTime per frame and hides it at 0. Alpha
    /// follows the glow: unchanged above 0.5, 0.8 between 0.3 and 0.5, and 0.6 below 0.3. Example
    /// at speed 5 from 1: alpha 0.8 after about 0.1 s, 0.6 after 0.14 s, hidden at 0.2 s. A lamp
    /// started at 0.3 drops straight to 0.6.
    /// </summary>
    public virtual void CheckLightTimer(int speed)
    {
        int i;
        for (i = 0; i < 24; i++) {
            if (this.Light24_sw[i] <= 0) {
                continue;
            }
            this.Light24_sw[i] = this.Light24_sw[i] - UnityEngine.Time.deltaTime * speed;
            if (this.Light24_sw[i] <= 0) {
                this.Light24_sw[i] = 0;
                this.Roll_Light[i].GetComponent<UnityEngine.Renderer>().enabled = false;
                continue;
            }
            if (this.Light24_sw[i] < 0.5f && this.Light24_sw[i] > 0.3f) {
                UnityEngine.Color c = this.Roll_Light[i].GetComponent<UnityEngine.Renderer>().material.color;
                c.a = 0.8f;
                this.Roll_Light[i].GetComponent<UnityEngine.Renderer>().material.color = c;
            }
            if (this.Light24_sw[i] < 0.3f) {
                UnityEngine.Color c = this.Roll_Light[i].GetComponent<UnityEngine.Renderer>().material.color;
                c.a = 0.6f;
                this.Roll_Light[i].GetComponent<UnityEngine.Renderer>().material.color = c;
            }
        }
    }

    /// <summary>
    /// Each time Start_Cnt reaches 10, it hides all six rate lamps and lights one from each group,
    /// with Start_c cycling 0, 1, 2 and Start_d cycling 3, 4, 5.
    /// </summary>
    public virtual void ShowRunRateLight()
    {
        int i;
        if (this.Start_Cnt < 10) {
            this.Start_Cnt += 100 * UnityEngine.Time.deltaTime;
            return;
        }
        this.Start_Cnt = 0;
        this.Start_c++;
        if (this.Start_c > 2) {
            this.Start_c = 0;
        }
        this.Start_d++;
        if (this.Start_d > 5) {
            this.Start_d = 3;
        }
        for (i = 0; i < 6; i++) {
            this.Bet_Light[i].GetComponent<UnityEngine.Renderer>().enabled = false;
        }
        this.Bet_Light[this.Start_c].GetComponent<UnityEngine.Renderer>().enabled = true;
        this.Bet_Light[this.Start_d].GetComponent<UnityEngine.Renderer>().enabled = true;
    }

    /// <summary>
    /// Shows the result rates: R_Rate1 picks a lamp directly and R_Rate2 is offset by 3 into the
    /// second group. R_Rate1 must be 0–5 and R_Rate2 0–2 to stay inside the six lamps.
    /// </summary>
    public virtual void ShowRunRateLight_OK()
    {
        int i;
        for (i = 0; i < 6; i++) {
            this.Bet_Light[i].GetComponent<UnityEngine.Renderer>().enabled = false;
        }
        this.Bet_Light[MaLiData.R_Rate1].GetComponent<UnityEngine.Renderer>().enabled = true;
        this.Bet_Light[MaLiData.R_Rate2 + 3].GetComponent<UnityEngine.Renderer>().enabled = true;
    }

    /// <summary>
    /// True only once strictly more than _time seconds have passed since the last DelayTime_Zero.
    /// Because each step resets the timer, a timed state takes at most one step per frame, however
    /// short the delay.
    /// </summary>
    public virtual bool DelayTime_Chk(float _time)
    {
        return UnityEngine.Time.time > this.NowTimer + _time;
    }

    public virtual void DelayTime_Zero()
    {
        this.NowTimer = UnityEngine.Time.time;
    }

    public virtual void Main()
    {
    }
}
