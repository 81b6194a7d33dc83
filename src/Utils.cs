/*
 * Fades a form in or out over ten equal opacity steps. It pumps messages between steps so the
 * window repaints, and it blocks the calling UI thread until the fade ends.
 */
#region Using directives

using System;

using System.Windows.Forms;
#endregion

namespace Ceasuri {
    static class Utils {
        #region Methods

        internal static void FadeOut(Form form, float delta)
        {
            if(form == null)
                throw new ArgumentNullException("form");

            // Skips the fade entirely when delta is negative or larger than the current opacity,
            // so opacity never drops below zero. For example, an opacity of 0.5 with a delta of
            // 0.6 does nothing.
            if(delta < 0 || delta > form.Opacity)
                return;

            const int STEPS = 10;
            // With a delta of 0.29, each step lowers opacity by 0.029. Each step also waits 30 ms,
            // so a fade-out takes about 300 ms.
            float stepWidth = delta/STEPS;

            for(int i = 0; i < STEPS; i++) {
                form.Opacity -= stepWidth;
                Application.DoEvents();
                System.Threading.Thread.Sleep(30);
            }
        }

        internal static void FadeIn(Form form, float delta)
        {
            if(form == null)
                throw new ArgumentNullException("form");

            // Skips the fade when delta would push opacity above 1. Fading in uses 10 ms pauses,
            // which is about 100 ms in total.
            if(delta < 0 || delta > 1 - form.Opacity)
                return;

            const int STEPS = 10;
            float stepWidth = delta/STEPS;

            for(int i = 0; i < STEPS; i++) {
                form.Opacity += stepWidth;
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        #endregion
    }
}
