/*
 * Drives a card viewing form in one of two modes, chosen by the constructor used: manual, where
 * the user steps through cards with buttons or keys, and automatic, where a background thread
 * shows cards at a fixed interval until it is stopped. The owning form supplies paint, key, start
 * and view callbacks, and this class decides which card index to show and passes it to the view
 * callback. LoadForm must be called to hook up painting and start the chosen mode. Stop must be
 * called to end the automatic thread, which loops until its flag is set.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using System.Linq;

namespace ImageFlashProject {
    public class CViewFormCommon {
        public delegate void autoStartView();

        public delegate void manualStartView();

        public delegate void navigateWebBrowser();

        public delegate void paintPictureBox( object sender, PaintEventArgs e );

        public delegate bool processDialogKey( Keys key );

        /// <summary>
        /// Receives the index into the card list and whether the call comes from automatic mode.
        /// </summary>
        public delegate void viewCard( int cardIdx, bool auto );

        private paintPictureBox m_funcPaintPictureBox1;
        private paintPictureBox m_funcPaintPictureBox2;
        private processDialogKey m_funcProcessDialogKey;
        private viewCard m_funcViewCard;
        private manualStartView m_funcManualStartView;
        private autoStartView m_funcAutoStartView;
        private Form m_form;
        private PictureBox m_pictureBox1;
        private PictureBox m_pictureBox2;
        private Button m_stopButton;
        private Button m_nextButton;
        private Button m_prevButton;
        private List<CCard> m_cards;
        /// <summary>
        /// Index of the card last passed to the view callback; in automatic mode the loop thread
        /// writes it.
        /// </summary>
        private int m_crntCardIdx;
        private bool m_auto;
        private CSetting.ViewItemOrder m_viewItemOrder;
        private bool m_soundSync;
        private int m_interval;
        private bool m_random;
        private Thread m_autoViewThread;
        /// <summary>
        /// Set by Stop on the form's thread and polled by the loop thread, hence volatile.
        /// </summary>
        private volatile bool m_stopFlag;

        /// <summary>
        /// Manual mode shows the previous and next buttons. Interval and random are left unset
        /// because only the automatic loop reads them.
        /// </summary>
        public CViewFormCommon(
            Form form,
            PictureBox pictureBox1,
            PictureBox pictureBox2,
            Button stopButton,
            Button nextButton,
            Button prevButton,
            paintPictureBox funcPictureBox1_Paint,
            paintPictureBox funcPictureBox2_Paint,
            processDialogKey funcProcessDialogKey,
            manualStartView funcManualStartView,
            viewCard funcManualView,
            List<CCard> cards
        ) {
            m_form = form;
            m_pictureBox1 = pictureBox1;
            m_pictureBox2 = pictureBox2;
            m_stopButton = stopButton;
            m_nextButton = nextButton;
            m_prevButton = prevButton;
            m_funcPaintPictureBox1 = funcPictureBox1_Paint;
            m_funcPaintPictureBox2 = funcPictureBox2_Paint;
            m_funcProcessDialogKey = funcProcessDialogKey;
            m_funcManualStartView = funcManualStartView;
            m_funcViewCard = funcManualView;
            m_cards = cards;
            m_auto = false;
            m_viewItemOrder = CSetting.ViewItemOrder.SAME_TIME;
            m_prevButton.Visible = true;
            m_nextButton.Visible = true;
        }

        /// <summary>
        /// Automatic mode hides the previous and next buttons and keeps the timing and order
        /// options for the loop.
        /// </summary>
        public CViewFormCommon(
            Form form,
            PictureBox pictureBox1,
            PictureBox pictureBox2,
            Button stopButton,
            Button nextButton,
            Button prevButton,
            paintPictureBox funcPictureBox1_Paint,
            paintPictureBox funcPictureBox2_Paint,
            processDialogKey funcProcessDialogKey,
            autoStartView funcAutoStartView,
            viewCard funcAutoView,
            List<CCard> cards,
            int interval,
            Boolean soundSync,
            Boolean random,
            CSetting.ViewItemOrder viewItemOrder
        ) {
            m_form = form;
            m_pictureBox1 = pictureBox1;
            m_pictureBox2 = pictureBox2;
            m_stopButton = stopButton;
            m_nextButton = nextButton;
            m_prevButton = prevButton;
            m_funcPaintPictureBox1 = funcPictureBox1_Paint;
            m_funcPaintPictureBox2 = funcPictureBox2_Paint;
            m_funcProcessDialogKey = funcProcessDialogKey;
            m_funcAutoStartView = funcAutoStartView;
            m_funcViewCard = funcAutoView;
            m_cards = cards;
            m_auto = true;
            m_viewItemOrder = viewItemOrder;
            m_interval = interval;
            m_soundSync = soundSync;
            m_random = random;
            m_prevButton.Visible = false;
            m_nextButton.Visible = false;
        }

        /// <summary>
        /// Each call adds another Paint handler, so it should run once per form. The back color
        /// comes from the image or text setting according to the current card type, and then the
        /// chosen mode starts.
        /// </summary>
        public void LoadForm() {
            if ( m_pictureBox1 != null ) {
                m_pictureBox1.Paint += new PaintEventHandler( pictureBox1_Paint );
            }
            if ( m_pictureBox2 != null ) {
                m_pictureBox2.Paint += new PaintEventHandler( pictureBox2_Paint );
            }
            switch ( CSetting.Instance.m_cardType ) {
            case CARD_TYPE.IMAGE:
                m_form.BackColor = System.Drawing.Color.FromArgb( CSetting.Instance.m_viewBackColor );
                break;
            default:
                m_form.BackColor = System.Drawing.Color.FromArgb( CSetting.Instance.m_textBackColor );
                break;
            }
            if ( m_auto ) {
                startAutoView();
            }
            else {
                startManualView();
            }
        }

        private void pictureBox1_Paint( object sender, PaintEventArgs e ) {
            m_funcPaintPictureBox1( sender, e );
        }

        private void pictureBox2_Paint( object sender, PaintEventArgs e ) {
            m_funcPaintPictureBox2( sender, e );
        }

        /// <summary>
        /// Blocks the caller until the loop thread ends. The loop checks the flag before each card
        /// and before each 2000 ms sleep block, so the wait can last through the current callback
        /// plus one sleep of at most 2000 ms. In manual mode it does nothing.
        /// </summary>
        public void Stop() {
            if ( m_auto ) {
                m_stopFlag = true;
                m_autoViewThread.Join();
            }
        }

        /// <summary>
        /// Steps forward with wrap-around; with 5 cards, index 4 goes to 0.
        /// </summary>
        public void ManualNextView() {
            if ( ( m_crntCardIdx = m_crntCardIdx + 1 ) >= m_cards.Count ) {
                m_crntCardIdx = 0;
            }
            m_funcViewCard( m_crntCardIdx, false );
        }

        /// <summary>
        /// Steps back with wrap-around, so index 0 goes to the last card.
        /// </summary>
        public void ManualPrevView() {
            if ( ( m_crntCardIdx = m_crntCardIdx - 1 ) < 0 ) {
                m_crntCardIdx = m_cards.Count - 1;
            }
            m_funcViewCard( m_crntCardIdx, false );
        }

        /// <summary>
        /// In manual mode, Space and Right step forward and Left steps back, and the key counts as
        /// handled. Every other key, and every key in automatic mode, goes to the form's callback,
        /// and its result is returned.
        /// </summary>
        public Boolean ProcessDialogKey( Keys keyData ) {
            if ( m_auto == false ) {
                switch ( keyData ) {
                case Keys.Space:
                case Keys.Right:
                    ManualNextView();
                    break;
                case Keys.Left:
                    ManualPrevView();
                    break;
                default:
                    return m_funcProcessDialogKey( keyData );
                }
            }
            else {
                return m_funcProcessDialogKey( keyData );
            }
            return true;
        }

        /// <summary>
        /// Starts at the first card after the form's start callback has run.
        /// </summary>
        private void startManualView() {
            m_crntCardIdx = 0;
            m_funcManualStartView();
            m_funcViewCard( m_crntCardIdx, false );
        }

        /// <summary>
        /// The start callback runs before the thread starts, so its setup is done before the first
        /// card is shown. The stop flag is cleared here, before the thread starts, so a Stop that
        /// comes at once is not lost.
        /// </summary>
        private void startAutoView() {
            m_stopFlag = false;
            m_autoViewThread = new Thread( autoViewLoop );
            m_funcAutoStartView();
            m_autoViewThread.Start();
        }

        /// <summary>
        /// Runs on the background thread. funcAutoView is called from this thread, so the callback
        /// must marshal any UI work itself.
        /// </summary>
        private void autoViewLoop() {
            // Measures how long the view callback takes, so the sleep only fills the rest of the
            // interval.
            Stopwatch swatch = new Stopwatch();
            Random rnd;
            if ( m_random ) {
                rnd = new Random();
                // The first card is random. In orders other than SAME_TIME it is forced to an even
                // index, the first of an even and odd pair.
                if ( m_viewItemOrder == CSetting.ViewItemOrder.SAME_TIME ) {
                    m_crntCardIdx = rnd.Next( m_cards.Count() );
                }
                else {
                    m_crntCardIdx = getEvenRandom( rnd, m_cards.Count() );
                }
            }
            else {
                rnd = null;
                m_crntCardIdx = 0;
            }

            swatch.Start();
            while ( true ) {
                if ( m_stopFlag == true ) {
                    break;
                }
                m_funcViewCard( m_crntCardIdx, true );
                swatch.Stop();
                // Example: an interval of 5000 and a 100 ms callback give 4900 ms, slept as 900 ms
                // and then two 2000 ms blocks, with the stop flag checked before each block. If
                // the callback took longer than the interval, there is no sleep.
                int ms = m_interval - (int)swatch.ElapsedMilliseconds;
                if ( ms > 0 ) {
                    int block = 2000;
                    Thread.Sleep( ms % block );
                    int count = ms / block;
                    for ( int i = 0; i < count; i++ ) {
                        if ( m_stopFlag == true ) {
                            break;
                        }
                        Thread.Sleep( block );
                    }
                }
                // Restarting here counts the choice of the next index and the next callback toward
                // the next interval.
                swatch.Reset();
                swatch.Start();
                if ( m_random ) {
                    Int32 rndVal = 0;
                    if ( m_viewItemOrder == CSetting.ViewItemOrder.SAME_TIME ) {
                        // Up to ten draws try to avoid showing the same card twice in a row; with
                        // one card the index stays 0.
                        for ( int i = 0; i < 10; i++ ) {
                            rndVal = rnd.Next( m_cards.Count() );
                            if ( rndVal != m_crntCardIdx ) {
                                break;
                            }
                        }
                    }
                    else if ( m_crntCardIdx % 2 == 0 ) {
                        // An even index is always followed by the next odd index, its pair.
                        rndVal = m_crntCardIdx + 1;
                    }
                    else {
                        // After an odd index a new even index is drawn, up to ten times, to avoid
                        // repeating the pair just shown.
                        for ( int i = 0; i < 10; i++ ) {
                            rndVal = getEvenRandom( rnd, m_cards.Count() );
                            if ( rndVal != ( m_crntCardIdx - 1 ) ) {
                                break;
                            }
                        }
                    }
                    m_crntCardIdx = rndVal;
                }
                else {
                    // Without random order the loop walks the list and wraps to 0 after the last
                    // card.
                    if ( ( m_crntCardIdx = m_crntCardIdx + 1 ) >= m_cards.Count ) {
                        m_crntCardIdx = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Draws from 0 to m_cards.Count() - 1 and rounds an odd result down, so 5 becomes 4 and 0
        /// stays 0.
        /// </summary>
        private Int32 getEvenRandom( Random rnd, Int32 maxCount ) {
            Int32 val = rnd.Next( m_cards.Count() );
            if ( val % 2 == 1 ) {
                val--;
            }
            return val;
        }
    }
}
