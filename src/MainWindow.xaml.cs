using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace VectorMath
{
    public partial class MainWindow : Window
    {
        //---------------------------------- DATA ------------------------------
        private const string ProgramName = "Vector Math";
        private const string ProgramID = "M1B1";

        /// <summary>
        /// Static switch set false around every programmatic write to a cell's Text, so
        /// TextBox_TextChanged returns at once instead of blanking the cells just filled. Every
        /// place that sets it false must set it back to true.
        /// </summary>
        public static bool txtChng = true;                 // to protect against auto repeated tries 
                                                           // when cell text is changed internally
        private bool init = true;                          // for input checking, only on load

        /// <summary>
        /// Set only by DimButton_Checked.
        /// </summary>
        private bool dim3;                                 // default is 2-dim (rb2Dim.IsChecked = true)
        /// <summary>
        /// VectorA and VectorB turn true once CalculateVectors has run for that vector. VectorAdd
        /// turns true once CalcAngles has run. ClearData uses VectorAdd to decide whether to blank
        /// the results.
        /// </summary>
        private bool VectorA = false;
        private bool VectorB = false;
        private bool VectorAdd = false;
        // calculation and display modes
        //  index  x  y  z   R  T  z'    R' T' P'
        //         0  1  2   3  4  5     6  7  8

        //array names consist of VecA, VecB, VecAdd, VecCross
        private double[] VecA = new double[] { double.NaN, double.NaN, double.NaN,
                                        double.NaN, double.NaN, double.NaN,
                                        double.NaN, double.NaN, double.NaN };

        private double[] VecB = new double[] { double.NaN, double.NaN, double.NaN,
                                        double.NaN, double.NaN, double.NaN,
                                        double.NaN, double.NaN, double.NaN };

        private double[] VecAdd = new double[] { double.NaN, double.NaN, double.NaN,
                                         double.NaN, double.NaN, double.NaN,
                                         double.NaN, double.NaN, double.NaN };

        private double[] VecCross = new double[] { double.NaN, double.NaN, double.NaN,
                                         double.NaN, double.NaN, double.NaN,
                                         double.NaN, double.NaN, double.NaN };

        private double dotProd = double.NaN;
        private double VecAngled = double.NaN;

        /// <summary>
        /// Multiplier from the stored radians to the display unit. The arrays always hold radians.
        /// 180/π ≈ 57.2958, so π/2 shows as 90. The starting value matches the Degrees button that
        /// is checked by default.
        /// </summary>
        private double AngleFac = 57.29577951308232; //in degrees

        //---------------procedures -------------
        public MainWindow()
        {
            InitializeComponent();
            // Must come before rb3Dim is checked below, or DimButton_Checked would return early
            // and neither Upgrd_Form nor dim3 = true would run.
            init = false;

            //determine whether Adv. Mode is authorized
            ChemEMod cem = new ChemEMod();
            if (cem.ValidPWD(ProgramName, ProgramID))
            {
                // Raises DimButton_Checked, which enables the 3-D cells and sets dim3.
                rb3Dim.IsChecked = true;
            }
        }

        //----------------------------- DISPLAYS AND INPUT ---------------
        //----------------------------- MAIN WINDOW ----------------------
        private void BtnUpgrd_Click(object sender, RoutedEventArgs e)
        {
            ChemEMod cem = new ChemEMod();
            if (cem.UpGrade(ProgramName, ProgramID))
            {
                // Only enables the 3-D cells and the 3-dim button. dim3 stays false until the user
                // checks 3-dim.
                Upgrd_Form();
            }
        }

        //------------------------- DIMENSION/MODE SELECTION ---------------
        private void Dim2Display() //clear 3-D areas of form. used if clicked "2-dim" from "3-dim"
        {
            VecA2.IsEnabled = false;
            VecA2.Background = Brushes.LightGray;
            VecA5.IsEnabled = false;
            VecA5.Background = Brushes.LightGray;
            VecA6.IsEnabled = false;
            VecA6.Background = Brushes.LightGray;
            VecA7.IsEnabled = false;
            VecA7.Background = Brushes.LightGray;
            VecA8.IsEnabled = false;
            VecA8.Background = Brushes.LightGray;

            VecB2.IsEnabled = false;
            VecB2.Background = Brushes.LightGray;
            VecB5.IsEnabled = false;
            VecB5.Background = Brushes.LightGray;
            VecB6.IsEnabled = false;
            VecB6.Background = Brushes.LightGray;
            VecB7.IsEnabled = false;
            VecB7.Background = Brushes.LightGray;
            VecB8.IsEnabled = false;
            VecB8.Background = Brushes.LightGray;

            VecAdd2.IsEnabled = false;
            VecAdd2.Background = Brushes.OliveDrab;
            VecAdd5.IsEnabled = false;
            VecAdd5.Background = Brushes.OliveDrab;
            VecAdd6.IsEnabled = false;
            VecAdd6.Background = Brushes.OliveDrab;
            VecAdd7.IsEnabled = false;
            VecAdd7.Background = Brushes.OliveDrab;
            VecAdd8.IsEnabled = false;
            VecAdd8.Background = Brushes.OliveDrab;

            VecCross0.IsEnabled = false;
            VecCross0.Background = Brushes.OliveDrab;
            VecCross1.IsEnabled = false;
            VecCross1.Background = Brushes.OliveDrab;
            VecCross2.IsEnabled = false;
            VecCross2.Background = Brushes.OliveDrab;
            VecCross3.IsEnabled = false;
            VecCross3.Background = Brushes.OliveDrab;
            VecCross4.IsEnabled = false;
            VecCross4.Background = Brushes.OliveDrab;
            VecCross5.IsEnabled = false;
            VecCross5.Background = Brushes.OliveDrab;
            VecCross6.IsEnabled = false;
            VecCross6.Background = Brushes.OliveDrab;
            VecCross7.IsEnabled = false;
            VecCross7.Background = Brushes.OliveDrab;
            VecCross8.IsEnabled = false;
            VecCross8.Background = Brushes.OliveDrab;
        }

        /// <summary>
        /// Reverse of Dim2Display: enables the 3-D input and result cells and the 3-dim button.
        /// </summary>
        private void Upgrd_Form()    //display 3-D blocks - enable 3D choices
        {
            rb3Dim.IsEnabled = true;

            VecA2.IsEnabled = true;
            VecA2.Background = Brushes.White;
            VecA5.IsEnabled = true;
            VecA5.Background = Brushes.White;
            VecA6.IsEnabled = true;
            VecA6.Background = Brushes.White;
            VecA7.IsEnabled = true;
            VecA7.Background = Brushes.White;
            VecA8.IsEnabled = true;
            VecA8.Background = Brushes.White;

            VecB2.IsEnabled = true;
            VecB2.Background = Brushes.White;
            VecB5.IsEnabled = true;
            VecB5.Background = Brushes.White;
            VecB6.IsEnabled = true;
            VecB6.Background = Brushes.White;
            VecB7.IsEnabled = true;
            VecB7.Background = Brushes.White;
            VecB8.IsEnabled = true;
            VecB8.Background = Brushes.White;

            VecAdd2.IsEnabled = true;
            VecAdd2.Background = Brushes.LightGoldenrodYellow;
            VecAdd5.IsEnabled = true;
            VecAdd5.Background = Brushes.LightGoldenrodYellow;
            VecAdd6.IsEnabled = true;
            VecAdd6.Background = Brushes.LightGoldenrodYellow;
            VecAdd7.IsEnabled = true;
            VecAdd7.Background = Brushes.LightGoldenrodYellow;
            VecAdd8.IsEnabled = true;
            VecAdd8.Background = Brushes.LightGoldenrodYellow;

            VecCross0.IsEnabled = true;
            VecCross0.Background = Brushes.LightGoldenrodYellow;
            VecCross1.IsEnabled = true;
            VecCross1.Background = Brushes.LightGoldenrodYellow;
            VecCross2.IsEnabled = true;
            VecCross2.Background = Brushes.LightGoldenrodYellow;
            VecCross3.IsEnabled = true;
            VecCross3.Background = Brushes.LightGoldenrodYellow;
            VecCross4.IsEnabled = true;
            VecCross4.Background = Brushes.LightGoldenrodYellow;
            VecCross5.IsEnabled = true;
            VecCross5.Background = Brushes.LightGoldenrodYellow;
            VecCross6.IsEnabled = true;
            VecCross6.Background = Brushes.LightGoldenrodYellow;
            VecCross7.IsEnabled = true;
            VecCross7.Background = Brushes.LightGoldenrodYellow;
            VecCross8.IsEnabled = true;
            VecCross8.Background = Brushes.LightGoldenrodYellow;
        }

        /// <summary>
        /// Switching dimension clears all data first, since stored values from one mode lack or
        /// include the z and spherical parts of the other.
        /// </summary>
        private void DimButton_Checked(object sender, RoutedEventArgs e)
        {
            if (init)
            {
                return;
            }

            ClearData();

            if (((RadioButton)sender).Tag.ToString() == "3")
            {
                Upgrd_Form();
                dim3 = true;
            }
            else
            {
                Dim2Display();
                dim3 = false;
            }
        }//-DimButton_Checked------------------------------

        /// <summary>
        /// Only rescales what is shown; the stored radians are unchanged. Grads use 200/π, so π/2
        /// shows as 100.
        /// </summary>
        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            string newVal = ((RadioButton)sender).Tag.ToString();        // which button is checked?

            // change display labels
            ChemEMod cem = new ChemEMod();
            // VecAngType is null when the Degrees button's XAML IsChecked fires during
            // InitializeComponent, so the whole handler is skipped then.
            if (VecAngType != null)
            {
                if (newVal == "1")        //test all radio buttons in this group of 3 for default ==true
                {
                    VecAngType.Content = "Degrees"; AngleFac = 1 / (Math.PI / 180.0);
                }
                else if (newVal == "2")
                {
                    VecAngType.Content = "Radians"; AngleFac = 1.0;
                }
                else
                {
                    VecAngType.Content = "Grads";   AngleFac = 1 / (Math.PI / 200.0);
                }
                txtChng = false;                      // don't want to trigger Text_Handler
                if (VectorA)
                {
                    // Only T, T' and P' depend on the angle unit. Here they are always shown to 4
                    // significant figures, whatever was typed.
                    VecA4.Text = cem.ShowVal(VecA[4] * AngleFac, 4); // T; 4 sig figs
                    VecA7.Text = cem.ShowVal(VecA[7] * AngleFac, 4); // T'; 4 sig figs
                    VecA8.Text = cem.ShowVal(VecA[8] * AngleFac, 4); // P'; 4 sp
                }
                if (VectorB)
                {
                    VecB4.Text = cem.ShowVal(VecB[4] * AngleFac, 4); // T; 4 sig figs
                    VecB7.Text = cem.ShowVal(VecB[7] * AngleFac, 4); // T'; 4 sig figs
                    VecB8.Text = cem.ShowVal(VecB[8] * AngleFac, 4); // P'; 4 sp
                }
                if (VectorAdd)
                {
                    // Redraws the sum, the cross product and the angle between the vectors in the
                    // new unit.
                    ShowAngles();
                }
                txtChng = true;
            }
        }

        //-------------------------------- TEXTBOXES ---------------------------------------
        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            ((TextBox)e.Source).SelectAll();
        }

        /// <summary>
        /// A user edit makes the derived values stale. It keeps only the edited row (0–2 Cartesian,
        /// 3–5 cylindrical, 6–8 spherical) and blanks the other rows of that vector and all
        /// results.
        /// </summary>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e) // when number is changed (not CR)
        {
            if (!txtChng)
            {                     // ignores autochanged text
                return;
            }
            TextBox TestData = (TextBox)e.Source; // (sender as TextBox) does not work reliably
            string cellName = TestData.Name;
            string cellText = TestData.Text;
            if (cellText == null || cellText == "")
            {
                return;
            }
            // which block is being edited?
            string VecNum = cellName[3].ToString();
            string CellNum = cellName[4].ToString();
            double[] VecDwgt;                        // Vec-Data-working-on

            if (VecNum == "A")
            {
                VecDwgt = VecA;
            }
            else
            {
                VecDwgt = VecB;
            }

            //clear data table side opposite of the changed one and others
            int cellIndex = Convert.ToInt32(CellNum);
            for (int i = 0; i <= 8; i++)
            {                                     // index for data field
                string ind = i.ToString();
                if (VectorAdd)
                {
                    TextBox NoText = (TextBox)FindName("VecAdd" + ind);
                    NoText.Text = "";
                    VecAdd[i] = double.NaN;
                    NoText = (TextBox)FindName("VecCross" + ind);
                    NoText.Text = "";
                    VecCross[i] = double.NaN;
                }
                if (cellIndex < 3 & (i == 0 || (i == 1 || i == 2)))
                {
                    continue;                  //alter blanks as needed for input
                }
                if (cellIndex > 2 & cellIndex < 6 & (i == 3 || (i == 4 || i == 5)))
                {
                    continue;
                }
                else if (cellIndex > 5 & (i == 6 || (i == 7 || i == 8)))
                {
                    // Editing the spherical row keeps that row, like the two rows above; the
                    // results are still blanked.
                    continue;
                }
                TextBox ResetTxt = (TextBox)FindName("Vec" + VecNum + ind);
                ResetTxt.Text = "";
                ResetTxt.FontWeight = FontWeights.Normal;  //input data
                VecDwgt[i] = double.NaN;
            }
            VecAngle.Text = "";
            VecAngled = double.NaN;
            VecDot.Text = "";
            dotProd = double.NaN;
            VectorAdd = false;
        } //---------------------------TextBox_TextChanged--------------------

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Enter)  //only on carriage return
            {
                TextBox TestData = (TextBox)e.Source; // (sender as TextBox) does not work reliably
                string cellName = TestData.Name;
                string cellText = TestData.Text;

                try// make sure valid input
                {
                    if (cellText != "")
                    {
                        double UserInputData = Convert.ToDouble(cellText); // has ValueChange to call TextBox_TextChanged()
                        // which block is being edited?
                        string VecNum = cellName[3].ToString();
                        int CellNum = Convert.ToInt32(cellName[4].ToString());
                        double[] VecDwgt;                        // Vec-Data-working-on

                        if (VecNum == "A")
                        {
                            VecDwgt = VecA;
                            // A row is converted only once all of its cells hold numbers. In 2-D
                            // only the first two cells are needed, because the third (z, z', P')
                            // is disabled. The cell being entered is not tested, since its value
                            // is stored below.
                            if (CellNum % 3 == 2)
                            {
                                // Values of the other cells reach the array through
                                // TextBox_LostKeyboardFocus, which stores each cell as focus
                                // leaves it. Returning here leaves everything uncomputed.
                                if (double.IsNaN(VecA[CellNum - 2]) || double.IsNaN(VecA[CellNum - 1]))
                                {
                                    return;
                                }
                            }
                            if (CellNum % 3 == 1)
                            {
                                if (double.IsNaN(VecA[CellNum - 1]) || (dim3 && double.IsNaN(VecA[CellNum + 1])))
                                {
                                    return;
                                }
                            }
                            if (CellNum % 3 == 0)
                            {
                                if (double.IsNaN(VecA[CellNum + 1]) || (dim3 && double.IsNaN(VecA[CellNum + 2])))
                                {
                                    return;
                                }
                            }
                        }
                        else
                        {
                            VecDwgt = VecB;
                            if (CellNum % 3 == 2)
                            {
                                if (double.IsNaN(VecB[CellNum - 2]) || double.IsNaN(VecB[CellNum - 1]))
                                {
                                    return;
                                }
                            }
                            if (CellNum % 3 == 1)
                            {
                                if (double.IsNaN(VecB[CellNum - 1]) || (dim3 && double.IsNaN(VecB[CellNum + 1])))
                                {
                                    return;
                                }
                            }
                            if (CellNum % 3 == 0)
                            {
                                if (double.IsNaN(VecB[CellNum + 1]) || (dim3 && double.IsNaN(VecB[CellNum + 2])))
                                {
                                    return;
                                }
                            }
                        }


                        if (CellNum == 4 || CellNum == 7 || CellNum == 8)   //handle angles
                        {
                            // Angles are typed in the display unit and stored in radians. For
                            // example, 90 in Degrees becomes 90 / 57.2958 = 1.5708.
                            VecDwgt[CellNum] = UserInputData / AngleFac;
                        }
                        else
                        {
                            VecDwgt[CellNum] = UserInputData;
                        }
                        CalculateVectors(VecNum, CellNum);
                        // Shows computed cells with as many significant figures as characters
                        // typed, not counting the decimal point, with a minimum of 4. For example,
                        // "12.3456" gives 6 and "2" gives 4.
                        int numSigFigs = cellText.Length;
                        if (cellText.IndexOf(".") > -1)
                        { 
                            numSigFigs -= 1; //don't count the decimal as a sign fig
                        }
                        if (numSigFigs < 4)
                        {
                            numSigFigs = 4; //always 4 sig figs is useful
                        }

                        // Row of the edited cell, 1 to 3. That row is drawn Heavy as input, and
                        // its text is left as typed.
                        int rowIndex;
                        if (CellNum < 3)
                        {
                            rowIndex = 1;
                        }
                        else if (CellNum > 5)
                        {
                            rowIndex = 3;
                        }
                        else
                        {
                            rowIndex = 2;
                        }

                        ChemEMod cem = new ChemEMod();
                        txtChng = false;           // don't want to trigger Text_Handler in changing other cells
                        for (int i = 0; i <= 8; i++)  //i is the index for the data field
                        {
                            if (!(double.IsNaN(VecDwgt[i])))
                            {                // for new entry; show appropriate fonts
                                string ind = i.ToString();
                                TextBox FormatCellData = (TextBox)FindName("Vec" + VecNum + ind);
                                if ((i < 3 && rowIndex == 1) || (i > 2 && i < 6 && rowIndex == 2) || (i > 5 && rowIndex == 3))
                                {
                                    FormatCellData.FontWeight = FontWeights.Heavy; 	// input data
                                }
                                else
                                {
                                    // Other rows are rewritten as computed values. Angles are
                                    // scaled back to the display unit.
                                    FormatCellData.FontWeight = FontWeights.Normal; 	//computed data
                                    if (i == 4 || i == 7 || i == 8)
                                    {                 //handle angles
                                        FormatCellData.Text = cem.ShowVal(VecDwgt[i] * AngleFac, numSigFigs);
                                        continue;
                                    }
                                    FormatCellData.Text = cem.ShowVal((VecDwgt[i]), numSigFigs);
                                }
                            }
                        }
                        // Results need both vectors to have been converted at least once.
                        if (VectorA & VectorB)
                        {           // don't do compute/display until both filled
                            CalcAngles();      // compute angles, Cross product and Dot product
                            ShowAngles();      // show the results
                        }
                        txtChng = true;           // restore text change processing
                    }  //end of CR action
                }
                catch        // not a valid entry; try again
                {
                    MessageBox.Show("INVALID Input, only numbers allowed", "Number Input ERROR", MessageBoxButton.OK);
                    // Blanking the cell raises TextChanged, which returns at once on empty text.
                    TestData.Text = "";
                }
            } // if cr
        } //---------------------------TextHandler--------------------

        /// <summary>
        /// Keeps the array in step with each cell as focus leaves it, so the completeness checks in
        /// TextBox_KeyDown can see cells filled earlier. An empty cell stores NaN. Nothing is
        /// computed here, and VectorA and VectorB are not set.
        /// </summary>
        private void TextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            TextBox TestData = (TextBox) e.Source;
            string cellName = TestData.Name;
            string cellText = TestData.Text;
            string VecNum = cellName[3].ToString();
            int CellNum = Convert.ToInt32(cellName[4].ToString());
            try // make sure valid input
            {
                if (cellText == null || cellText == "")
                {
                    if (VecNum == "A")
                    {
                        VecA[CellNum] = double.NaN;
                    }
                    else
                    {
                        VecB[CellNum] = double.NaN;
                    }
                }
                else
                {
                    double UserInputData = Convert.ToDouble(cellText);// has ValueChange to call TextBox_TextChanged()
                    if (VecNum == "A")
                    {
                        if (CellNum == 4 || CellNum == 7 || CellNum == 8)   //handle angles
                        {
                            VecA[CellNum] = UserInputData / AngleFac;
                        }
                        else
                        {
                            VecA[CellNum] = UserInputData;
                        }
                    }
                    else
                    {
                        if (CellNum == 4 || CellNum == 7 || CellNum == 8)   //handle angles
                        {
                            VecB[CellNum] = UserInputData / AngleFac;
                        }
                        else
                        {
                            VecB[CellNum] = UserInputData;
                        }
                    }
                }

            }
            catch (Exception)  // not a valid entry; try again
            {
                MessageBox.Show("Non-number entered, only numbers allowed", "Number Input ERROR", MessageBoxButton.OK);
                TestData.Text = "";
                ((VecNum == "A") ? VecA : VecB)[CellNum] = double.NaN;   // the blank cell holds no value
            }
        }
        //--------------------------COMPUTATIONS-------------------------------
        //-------------------------- Calculate A or B---------
        //array contents: cartesian (x,y,z), cylindrical (R,T,z), spherical (R',T',P')
        //index  x  y  z   R  T  z'    R' T' P'
        //       0  1  2   3  4  5     6  7  8
        //OPERATES ON RESPECTIVE REAL Double VALUES

        private void CalculateVectors(string VecNum, int index)
        {
            double[] Vec;                 // working on VecA or VecB
            if (VecNum == "A")
            {
                Vec = VecA;
                VectorA = true;
            }
            else
            {
                Vec = VecB;
                VectorB = true;
            }

            if (index == 0 || index == 1 || index == 2) //cartesian input
            {
                // R is the length in the xy plane. For example, (3,4) gives R = 5 and T =
                // atan2(4, 3) = 0.9273 rad ≈ 53.13°, and (-3,-4) gives T = -2.2143 rad ≈ -126.87°.
                Vec[3] = Math.Sqrt(Vec[0] * Vec[0] + Vec[1] * Vec[1]);    //polar calcs
                if (Vec[0] == 0 && Vec[1] == 0)
                {
                    Vec[4] = Math.PI / 2.0;     //(0,0) has no direction; T is shown as 90°
                }
                else
                {
                    Vec[4] = Math.Atan2(Vec[1], Vec[0]);
                }
                if (dim3)
                {
                    Vec[5] = Vec[2];
                    Vec[6] = Math.Sqrt(Vec[0] * Vec[0] + Vec[1] * Vec[1] + Vec[2] * Vec[2]);
                    // The azimuth is shared by the cylindrical and spherical forms, so T' always
                    // equals T.
                    Vec[7] = Vec[4];                  //see "two angle" convention" in documentation

                    if (Vec[2] == 0)
                    {
                        Vec[8] = Math.PI / 2.0;
                    }
                    else
                    {
                        // P' is measured from the z axis, 0 to π, and z = 0 puts the vector in the
                        // xy plane (π/2). For example, (3,4,12) gives R = 5, R' = 13, P' =
                        // atan2(5, 12) = 0.3948 rad ≈ 22.62°, and (3,4,-12) gives P' ≈ 157.38°.
                        Vec[8] = Math.Atan2(Vec[3], Vec[2]);
                    }
                }
            }
            else if (index == 3 || index == 4 || index == 5)
            {
                Vec[0] = Vec[3] * Math.Cos(Vec[4]);  //cartesian calcs
                Vec[1] = Vec[3] * Math.Sin(Vec[4]);
                // In 2-D Vec[5] is NaN, so z becomes NaN. The display loop in TextBox_KeyDown
                // skips NaN entries, and CalcAngles leaves z out when dim3 is false.
                Vec[2] = Vec[5];
                if (dim3)
                {
                    Vec[6] = Math.Sqrt(Vec[3] * Vec[3] + Vec[5] * Vec[5]);
                    Vec[7] = Vec[4];
                    if (Vec[5] == 0)
                    {
                        Vec[8] = Math.PI / 2.0;
                    }
                    else
                    {
                        Vec[8] = Math.Atan2(Vec[3], Vec[5]);
                    }
                }
            }
            else        //index is 6,7,8
            {
                // Spherical to the other two forms, with P' taken from the z axis. R' = 13, T' =
                // 0.9273, P' = 0.3948 gives back x = 3, y = 4, z = 12 and R = 5. Only reachable in
                // 3-D, because the spherical cells are disabled in 2-D.
                Vec[0] = Vec[6] * Math.Sin(Vec[8]) * Math.Cos(Vec[7]);
                Vec[1] = Vec[6] * Math.Sin(Vec[8]) * Math.Sin(Vec[7]);
                Vec[2] = Vec[6] * Math.Cos(Vec[8]);
                Vec[3] = Vec[6] * Math.Sin(Vec[8]);
                Vec[4] = Vec[7];
                Vec[5] = Vec[6] * Math.Cos(Vec[8]);
            }
        }

        //----------------------Calc Angles & Dot & Cross---------------
        private void CalcAngles()         //to get angles, Cross prd, Dot prd
        {
            // The sum is formed in Cartesian form and then converted the same way CalculateVectors
            // does.
            VectorAdd = true;                    // Yes, have added Vectors A and B
            double mgA, mgB;
            for (int i = 0; i <= 2; i++)
            {
                VecAdd[i] = VecA[i] + VecB[i];     //standard form is cartesian
            }
            VecAdd[3] = Math.Sqrt(VecAdd[0] * VecAdd[0] + VecAdd[1] * VecAdd[1]);    //polar form
            VecAdd[4] = Math.Atan2(VecAdd[1], VecAdd[0]);

            if (dim3)
            {
                VecAdd[5] = VecAdd[2];
                VecAdd[6] = Math.Sqrt(VecAdd[3] * VecAdd[3] + VecAdd[2] * VecAdd[2]);  //for totals
                VecAdd[7] = VecAdd[4];
                VecAdd[8] = Math.Atan2(VecAdd[3], VecAdd[2]); //see 2 angles convention in documentation
            }

            //dot product/angle
            mgA = Math.Sqrt(VecA[0] * VecA[0] + VecA[1] * VecA[1] + ((dim3) ? VecA[2] * VecA[2] : 0));
            mgB = Math.Sqrt(VecB[0] * VecB[0] + VecB[1] * VecB[1] + ((dim3) ? VecB[2] * VecB[2] : 0));
            dotProd = VecA[0] * VecB[0] + VecA[1] * VecB[1] + ((dim3) ? VecA[2] * VecB[2] : 0);
            // Angle = acos(A·B / (|A||B|)), in 0..π radians. For example, A = (1,0) and B = (0,1)
            // give a dot product of 0 and an angle of π/2. A zero-length vector makes it NaN. The
            // cosine is held to -1..1, since rounding takes A = B = (2,3) to 1.0000000000000002.
            VecAngled = Math.Acos(Math.Max(-1.0, Math.Min(1.0, (dotProd / mgA) / mgB)));   //default angle is in Radians

            //cross products for 3-dim case only
            if (dim3)
            {
                // Standard cross product. For example, (1,0,0) × (0,1,0) = (0,0,1).
                VecCross[0] = VecA[1] * VecB[2] - VecA[2] * VecB[1];    //cartesian format
                VecCross[1] = VecA[2] * VecB[0] - VecA[0] * VecB[2];
                VecCross[2] = VecA[0] * VecB[1] - VecA[1] * VecB[0];
                VecCross[3] = Math.Sqrt(VecCross[0] * VecCross[0] + VecCross[1] * VecCross[1]);   //polar format
                VecCross[4] = Math.Atan2(VecCross[1], VecCross[0]);
                VecCross[5] = VecCross[2];                                      //for a "magnitude"
                VecCross[6] = Math.Sqrt(VecCross[3] * VecCross[3] + VecCross[2] * VecCross[2]);
                VecCross[7] = VecCross[4];
                VecCross[8] = Math.Atan2(VecCross[3], VecCross[2]);
            }
        }

        //----------------------------- Show Angles-------------
        private void ShowAngles()   // display 
        {
            ChemEMod cem = new ChemEMod();
            // All results are shown to 3 significant figures.
            int numSigFigs = 3;           // fixed for now

            for (int i = 0; i <= 8; i++)
            {    //i is the index (a var name) for the cell contents
                if (!dim3)
                {
                    // In 2-D, z, z' and the spherical cells (indices 2 and 5–8) are not shown.
                    if (i == 2 || i > 4)
                    {
                        continue;
                    }   // skip zed components
                }
                string ind = i.ToString();
                TextBox ResetTxt = (TextBox)FindName("VecAdd" + ind);
                if (i == 4 || i == 7 || i == 8)          //handle angles
                {
                    ResetTxt.Text = cem.ShowVal((VecAdd[i] * AngleFac),numSigFigs);
                }
                else
                {
                    ResetTxt.Text = cem.ShowVal((VecAdd[i]), numSigFigs);
                }
            }
            VecDot.Text = cem.ShowVal(dotProd, numSigFigs);
            VecAngle.Text = cem.ShowVal((VecAngled * AngleFac), numSigFigs);
            if (!dim3)
            {
                return;
            }
            for (int i = 0; i <= 8; i++)
            {    //i is the index (a var name) for the cell contents
                string ind = i.ToString();
                TextBox ResetTxt = (TextBox)FindName("VecCross" + ind);
                if (i == 4 || i == 7 || i == 8)         //handle angles
                {
                    ResetTxt.Text = cem.ShowVal((VecCross[i] * AngleFac), numSigFigs);
                }
                else
                {
                    ResetTxt.Text = cem.ShowVal((VecCross[i]), numSigFigs);
                }
            }
        }//--------------------------ShowAngles------------------------------
        //------ CLEAR COMMAND BUTTON -------
        private void Button_Clear(object sender, RoutedEventArgs e)
        {
            ClearData();
        }
        //------ Ordinary procedures---------
        private void ClearData()
        {
            for (int i = 0; i <= 8; i++)
            {    //i is the index (a var name) for the cell contents
                string ind = i.ToString();
                // Both inputs are always blanked, entered or not, since cells left without Enter
                // also hold values in the arrays.
                TextBox ResetTxt = (TextBox)FindName("VecA" + ind);
                ResetTxt.Text = "";
                ResetTxt.FontWeight = FontWeights.Normal; //input data
                VecA[i] = double.NaN;
                ResetTxt = (TextBox)FindName("VecB" + ind);
                ResetTxt.Text = "";
                ResetTxt.FontWeight = FontWeights.Normal; //input data
                VecB[i] = double.NaN;
                if (!VectorAdd)
                {
                    continue;                    // still clearing change-state only
                }
                //clear computed fields
                TextBox NoText = (TextBox)FindName("VecCross" + ind);
                NoText.Text = "";
                VecAdd[i] = double.NaN;
                NoText = (TextBox)FindName("VecAdd" + ind);
                NoText.Text = "";
                VecCross[i] = double.NaN;
            }
            if (VectorAdd)
            {
                VecDot.Text = "";
                dotProd = double.NaN;
                VecAngle.Text = "";
                VecAngled = double.NaN;
            }
            // Flags are reset last because the loop above tests VectorAdd on every pass.
            VectorA = false;
            VectorB = false;
            VectorAdd = false;
        }
        //----------------------------- OTHER BUTTONS ---------------
        //-------- INSTRUCTION BUTTON -----------------
        private void Button_Instruct(object sender, RoutedEventArgs e)
        {
            Window1 instructions = new Window1();
            instructions.Show();
        }

        // -------- Info BUTTON ------------------ 
        private void Button_Info(object sender, RoutedEventArgs e)
        {
            Information ITM = new Information();
            ITM.Show();
        }
    } //--------------------------------------MAIN WINDOW---------------------------------------

}
