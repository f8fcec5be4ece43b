/*
 * Blinks the form's tray icon on a background thread by alternating two resource icons, passing
 * each change to the form's m_delegateSetNotifyIcon through Invoke so it runs on the UI thread.
 * StartAnimation starts a new thread each time, since a Thread object cannot be started twice;
 * StopAnimation clears the shared flag and aborts that thread. Both normal and aborted exits end
 * with iconDarkGray shown.
 */
using System;
using System.Linq;

namespace Scheduler
{
    public class AnimateTray
    {
        frmMain m_form;

        System.Threading.Thread m_threadAnimate;

        System.Drawing.Icon iconLightGray;
        System.Drawing.Icon iconDarkGray;

        /// <summary>
        /// Read by the animation thread and written by both threads without locking; the thread
        /// sets it true on entry and StopAnimation clears it to end the loop.
        /// </summary>
        bool m_bAnimate = false;
        bool m_bAnimating = false;
        /// <summary>
        /// Milliseconds per icon change, so one light-then-dark cycle takes twice this (2000 ms by
        /// default); SetDelay takes effect at the next Sleep.
        /// </summary>
        int m_nAnimateSleepTime = 1000;

        public AnimateTray(frmMain form)
        {
            this.m_form = form;
            // Never started here; it gives StopAnimation and StartAnimation a thread object to
            // test before the first start.
            this.m_threadAnimate = new System.Threading.Thread(new System.Threading.ThreadStart(this.AnimateThreadFunction));
            this.iconLightGray = global::Scheduler.Properties.Resources.SchedulerApp16dark;
            this.iconDarkGray = global::Scheduler.Properties.Resources.SchedulerApp16;
            
        }

        public void StopAnimation()
        {
            this.m_bAnimate = false;
            this.m_threadAnimate.Abort();


            if (this.m_threadAnimate.IsAlive)
            {
                // Gives the abort handler up to one second to restore the icon.
                this.m_threadAnimate.Join(1000);
            }
        }

        public void SetDelay(int nMillisecondsDelay)
        {
            this.m_nAnimateSleepTime = nMillisecondsDelay;
        }

        public void StartAnimation()
        {
            
            // Refuses a second thread while the previous one is still alive or being aborted.
            if (this.m_threadAnimate.IsAlive || this.m_threadAnimate.ThreadState == System.Threading.ThreadState.AbortRequested || 
                this.m_threadAnimate.ThreadState == System.Threading.ThreadState.Running)
            {
                return;
            }
            if(this.m_bAnimate)
            {
                return;
            }
            this.m_threadAnimate = new System.Threading.Thread(new System.Threading.ThreadStart(this.AnimateThreadFunction));
            this.m_threadAnimate.Name = "Animate Thread";
            this.m_threadAnimate.IsBackground = true;
            this.m_threadAnimate.Start();
        }

        void AnimateThreadFunction()
        {
            try
            {
                this.m_bAnimate = true;
                this.m_bAnimating = true;

                while (this.m_bAnimate)
                {
                    // Invoke is skipped on a disposing form, which leaves the icon as it is.
                    if (this.m_form.Disposing)
                    {
                        return;
                    }
                    this.m_form.Invoke(this.m_form.m_delegateSetNotifyIcon, this.iconLightGray);
                    // The flag is rechecked after each step so a stop is noticed within at most
                    // one sleep.
                    if (this.m_bAnimate == false)
                        break;

                    System.Threading.Thread.Sleep(this.m_nAnimateSleepTime);
                    if (this.m_bAnimate == false)
                        break;

                    if (this.m_form.Disposing)
                    {
                        return;
                    }
                    this.m_form.Invoke(this.m_form.m_delegateSetNotifyIcon, this.iconDarkGray);

                    if (this.m_bAnimate == false)
                        break;

                    System.Threading.Thread.Sleep(this.m_nAnimateSleepTime);
                }
                this.m_bAnimating = false;
                if (this.m_form.Disposing)
                {
                    return;
                }
                this.m_form.Invoke(this.m_form.m_delegateSetNotifyIcon, this.iconDarkGray);
            }
            catch (System.Threading.ThreadAbortException)
            {
                // An abort from StopAnimation ends up here; any failure of the final Invoke is
                // swallowed.
                this.m_bAnimating = false;
                try
                {
                    this.m_form.Invoke(this.m_form.m_delegateSetNotifyIcon, this.iconDarkGray);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception)
            {
            }

        }

        public bool Animating()
        {
            return this.m_bAnimating;
        }
    }
}
