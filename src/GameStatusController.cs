/*
 * Holds the game's shared flags in one lazily created instance, so every caller that goes through
 * Instance reads and writes the same paused, stopped, invulnerable and stage values. The setters
 * store values without checks, so the last write wins.
 */
using UnityEngine;
/// <summary>
/// 游戏状态控制类，比如控制了游戏中的暂停，唐僧的小目标状态切换，无敌状态等
/// </summary>
public class GameStatusController {

   private static GameStatusController instance;
   public enum TangSengStatus
   {
        /// <summary>
        /// Status1 is the enum's value 0, so a fresh instance reports this stage until TangSStatus
        /// is first set.
        /// </summary>
        Status1,
        Status2,
        Status3,
        Status4,
        Status5
    }



   /// <summary>
   /// 唐僧状态对象
   /// </summary>
     private TangSengStatus tangsenStatus;
     /// 是否暂停
     private bool pause;
     /// 是否无敌状态
     private bool wudi;
     /// 是否停止
     private bool stop;

     /// <summary>
     /// Private, so Instance is the only way to get the object; all three flags start false.
     /// </summary>
     private GameStatusController() {
     }
  

        //单例实现
     public static GameStatusController Instance {
         get {
             if (instance == null)
             {
                 instance = new GameStatusController();

             }
             return instance;
         }
     }


  


     public bool Stop {
         get {
             return stop;
         }

         set {
             stop = value;
         }
     }

     public bool Pause {
         get {
             return pause;
         }
         set {
             pause = value;
         }
     }

     //唐僧状态情况
     public TangSengStatus TangSStatus {
         get {
             return tangsenStatus;
         }
         set {
             tangsenStatus = value;
         }
     }

     //无敌状态情况

     public bool WuDi {
         get {
             return wudi;
         }
         set {
             wudi = value;
         }
     }
   
 }
