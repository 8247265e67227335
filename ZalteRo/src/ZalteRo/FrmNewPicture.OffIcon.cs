/*
 * Picks a PNG file, checks that its pixel size matches the form's "off" icon size, shows it in the
 * clicked picture box, and then queues its bytes for the button selected on screen. The button is
 * identified by a numeric address. A long decision chain finds it using three keys: the panel
 * style in CurrentPanleStyle, the page index from cbPage, and the current row of dgvLightKeys.
 * Each style reads its own set of address fields. The queue is ListPicData, which this handler
 * shares with the rest of the form. Each entry there is a four-byte big-endian address header
 * followed by the raw image bytes. Before a new entry is appended, any entry with the same header
 * is removed, so each address appears at most once.
 */
namespace ZalteRo {
    public partial class FrmNewPicture : System.Windows.Forms.Form {
        /// <summary>
        /// Double-click handler for the "off" icon picture box. It loads a PNG and requires exactly
        /// WidthOFF x HeightOFF pixels. It shows the image, then replaces any queued icon for the
        /// same button address in ListPicData with the new bytes. The steps run in this order:
        /// pick, size check, preview, address lookup, queue. A failure after the preview leaves the
        /// new image on screen with nothing queued.
        /// </summary>
        private void picOFF_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e) {
            // All steps run inside this one try, from the dialog to the final Add, so no exception
            // leaves the handler. An early return skips the preview and the queue together.
            try {
                // Only a null or empty path counts as "no file chosen". Any other string goes to
                // Image.FromFile, and a file that is not a loadable image throws into the catch
                // below.
                string text = HDLPF.OpenFileDialog("PNG Image|*.png", "Add Icons");
                // A null or empty result is handled before any file access. No Image object is
                // created, and the picture box keeps whatever it showed before.
                if (text == null || text == "") {
                    // Returning here leaves both the picture box and ListPicData exactly as they
                    // were.
                    return;
                }
                // Image.FromFile keeps the file open for as long as the Image object lives. This
                // image is then kept by the picture box and never disposed here.
                System.Drawing.Image image = System.Drawing.Image.FromFile(text);
                // Both dimensions must match exactly. A larger or smaller image is rejected, not
                // scaled. The check runs before the preview, so a rejected file never reaches the
                // picture box or the upload list.
                if (image.Width != this.WidthOFF || image.Height != this.HeightOFF) {
                    // The message prefix comes from the INI file (section "Public", key "99811",
                    // empty default), followed by the required size. For example, WidthOFF 48 and
                    // HeightOFF 48 append "48*48".
                    System.Windows.Forms.MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99811", "") + this.WidthOFF.ToString() + "*" + this.HeightOFF.ToString());
                    // Returning here means the loaded image is never assigned to the picture box.
                    // The previous preview stays visible, and no address lookup or queueing takes
                    // place.
                    return;
                }
                (sender as System.Windows.Forms.PictureBox).Image = image;
                // 0 means "no address found". Every assignment below reads a field; if that field
                // holds 0, the image is treated the same as unmapped.
                long num = 0L;
                // The address is chosen by three keys in turn: CurrentPanleStyle, then
                // cbPage.SelectedIndex (0-based page), then the 0-based row of dgvLightKeys. Each
                // style branch knows its own pages and rows. A style with no branch here (for
                // example 19, 43 or 99), or a page or row a branch does not list, leaves num at 0,
                // and then nothing is queued further down. Several branches serve more than one
                // style value and share one set of address fields. The chain is not in strict
                // numeric order (95 comes before 88), but every branch tests different values, so
                // the position of a branch never changes which one matches. When adding a style,
                // also add every page and row its grid can show; otherwise that button silently
                // gets no upload.
                if (this.CurrentPanleStyle == 0) {
                    // Style 0 has two pages: page 0 covers rows 0 to 5, page 1 covers rows 0 to
                    // 11. Any other page, or a row beyond these, leaves num at 0. CurrentRow is
                    // read in every branch; with no current row it is null and the access throws,
                    // ending in the catch.
                    if (this.cbPage.SelectedIndex == 0) {
                        // Row index n picks the field numbered n+1 after "B", in the same order as
                        // the grid rows. The only exception is the first page of style 40.
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 0, page 0, row 0 reads addressS0B1P1T1. The same row on page 1
                            // reads addressS0B1P2T1 instead, so the page changes which field is
                            // used even for the same row number.
                            num = this.addressS0B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS0B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS0B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS0B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS0B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            // Row 5 is the last row matched on style 0, page 0. Row 6 on this page
                            // falls through every test and leaves num at 0, so nothing is queued.
                            num = this.addressS0B6P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // On page 1 the row numbering starts again at 0. Row 0 here reads the
                            // P2 field, not the P1 field used on page 0.
                            num = this.addressS0B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS0B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS0B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS0B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS0B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS0B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS0B7P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS0B8P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS0B9P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            num = this.addressS0B10P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 10) {
                            num = this.addressS0B11P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 11) {
                            // Row 11 is the last matched row on style 0, page 1. Row 12 leaves num
                            // at 0.
                            num = this.addressS0B12P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 1) {
                    // Style 1: page 0 has rows 0 to 6, page 1 has rows 0 to 11. Other pages give
                    // no address.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 1, page 0, row 0 reads addressS1B1P1T1. This page accepts one
                            // more row than style 0's first page.
                            num = this.addressS1B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS1B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS1B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS1B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS1B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS1B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 1, page 0. Row 7 leaves num
                            // at 0.
                            num = this.addressS1B7P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 1, page 1 restarts at row 0 with the P2 fields.
                            num = this.addressS1B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS1B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS1B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS1B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS1B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS1B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS1B7P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS1B8P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS1B9P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            num = this.addressS1B10P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 10) {
                            num = this.addressS1B11P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 11) {
                            // Row 11 is the last matched row on style 1, page 1. Any higher row
                            // index leaves num at 0.
                            num = this.addressS1B12P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 2) {
                    // Style 2: page 0 has nine rows (0 to 8), page 1 has seven (0 to 6). Here the
                    // second page has fewer keys than the first.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 2, page 0, row 0 reads addressS2B1P1T1. This page matches nine
                            // rows in total.
                            num = this.addressS2B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS2B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS2B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS2B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS2B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS2B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS2B7P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS2B8P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            // Row 8 is the last matched row on style 2, page 0. Row 9 leaves num
                            // at 0.
                            num = this.addressS2B9P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 2, page 1 starts again at row 0 with the P2 fields. It accepts
                            // only rows 0 to 6.
                            num = this.addressS2B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS2B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS2B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS2B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS2B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS2B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 2, page 1. For example, row 8
                            // is valid on page 0 but gives 0 here.
                            num = this.addressS2B7P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 3) {
                    // Style 3 does not look at cbPage. Rows 0 to 3 map to the same four fields
                    // whatever page is selected.
                    if (this.dgvLightKeys.CurrentRow.Index == 0) {
                        // Style 3 never tests cbPage. Row 0 reads addressS3B1P1T1 whether the page
                        // index is 0, 1 or anything else.
                        num = this.addressS3B1P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                        num = this.addressS3B2P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                        num = this.addressS3B3P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                        // Row 3 is the last matched row for style 3. Row 4 leaves num at 0 on any
                        // page.
                        num = this.addressS3B4P1T1;
                    }
                } else if (this.CurrentPanleStyle == 4) {
                    // Style 4 ignores the page selection. Six rows, 0 to 5.
                    if (this.dgvLightKeys.CurrentRow.Index == 0) {
                        // Style 4, row 0 reads addressS4B1P1T1 on any page, because this branch
                        // never tests cbPage.
                        num = this.addressS4B1P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                        num = this.addressS4B2P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                        num = this.addressS4B3P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                        num = this.addressS4B4P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                        num = this.addressS4B5P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                        // Row 5 is the last matched row for style 4. Row 6 leaves num at 0.
                        num = this.addressS4B6P1T1;
                    }
                } else if (this.CurrentPanleStyle == 5) {
                    // Style 5 ignores the page selection. Six rows, 0 to 5.
                    if (this.dgvLightKeys.CurrentRow.Index == 0) {
                        // Style 5, row 0 reads addressS5B1P1T1 whatever the page index is.
                        num = this.addressS5B1P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                        num = this.addressS5B2P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                        num = this.addressS5B3P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                        num = this.addressS5B4P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                        num = this.addressS5B5P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                        // Row 5 is the last matched row for style 5. Higher rows leave num at 0.
                        num = this.addressS5B6P1T1;
                    }
                } else if (this.CurrentPanleStyle == 6) {
                    // Style 6 ignores the page selection. Seven rows, 0 to 6.
                    if (this.dgvLightKeys.CurrentRow.Index == 0) {
                        // Style 6, row 0 reads addressS6B1P1T1 on any page.
                        num = this.addressS6B1P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                        num = this.addressS6B2P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                        num = this.addressS6B3P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                        num = this.addressS6B4P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                        num = this.addressS6B5P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                        num = this.addressS6B6P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                        // Row 6 is the last matched row for style 6. Row 7 leaves num at 0.
                        num = this.addressS6B7P1T1;
                    }
                } else if (this.CurrentPanleStyle == 7) {
                    // Style 7 ignores the page selection. Three rows, 0 to 2.
                    if (this.dgvLightKeys.CurrentRow.Index == 0) {
                        // Style 7, row 0 reads addressS7B1P1T1 on any page.
                        num = this.addressS7B1P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                        num = this.addressS7B2P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                        // Row 2 is the last matched row for style 7. Row 3 leaves num at 0.
                        num = this.addressS7B3P1T1;
                    }
                } else if (this.CurrentPanleStyle == 8 || this.CurrentPanleStyle == 62) {
                    // Styles 8 and 62 share the S8 address fields and ignore the page. Three rows,
                    // 0 to 2. A change to these fields affects both styles.
                    if (this.dgvLightKeys.CurrentRow.Index == 0) {
                        // Style 8 and style 62 both reach this line for row 0, so both styles read
                        // addressS8B1P1T1.
                        num = this.addressS8B1P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                        num = this.addressS8B2P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                        // Row 2 is the last matched row for styles 8 and 62. Row 3 leaves num at
                        // 0.
                        num = this.addressS8B3P1T1;
                    }
                } else if (this.CurrentPanleStyle == 9) {
                    // Style 9: page 0 has rows 0 to 8, page 1 has rows 0 to 11.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 9, page 0, row 0 reads addressS9B1P1T1.
                            num = this.addressS9B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS9B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS9B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS9B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS9B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS9B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS9B7P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS9B8P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            // Row 8 is the last matched row on style 9, page 0. Row 9 leaves num
                            // at 0.
                            num = this.addressS9B9P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 9, page 1 restarts at row 0 with the P2 fields. It accepts
                            // twelve rows.
                            num = this.addressS9B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS9B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS9B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS9B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS9B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS9B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS9B7P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS9B8P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS9B9P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            num = this.addressS9B10P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 10) {
                            num = this.addressS9B11P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 11) {
                            // Row 11 is the last matched row on style 9, page 1. Row 12 leaves num
                            // at 0.
                            num = this.addressS9B12P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 10) {
                    // Style 10: page 0 has rows 0 to 10, page 1 has rows 0 to 11.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 10, page 0, row 0 reads addressS10B1P1T1.
                            num = this.addressS10B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS10B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS10B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS10B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS10B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS10B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS10B7P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS10B8P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS10B9P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            num = this.addressS10B10P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 10) {
                            // Row 10 is the last matched row on style 10, page 0. Row 11 leaves
                            // num at 0 here, although page 1 accepts row 11.
                            num = this.addressS10B11P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 10, page 1 restarts at row 0 with the P2 fields.
                            num = this.addressS10B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS10B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS10B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS10B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS10B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS10B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS10B7P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS10B8P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS10B9P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            num = this.addressS10B10P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 10) {
                            num = this.addressS10B11P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 11) {
                            // Row 11 is the last matched row on style 10, page 1.
                            num = this.addressS10B12P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 11 || this.CurrentPanleStyle == 24) {
                    // Styles 11 and 24 share the S11 fields. Page 0 has rows 0 to 8, page 1 has
                    // rows 0 to 6.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Styles 11 and 24 both reach this line for page 0, row 0, and both
                            // read addressS11B1P1T1.
                            num = this.addressS11B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS11B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS11B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS11B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS11B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS11B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS11B7P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS11B8P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            // Row 8 is the last matched row on page 0 for styles 11 and 24. Row 9
                            // leaves num at 0.
                            num = this.addressS11B9P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Page 1 for styles 11 and 24 restarts at row 0 with the P2 fields.
                            num = this.addressS11B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS11B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS11B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS11B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS11B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS11B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on page 1 for styles 11 and 24. Row 7
                            // leaves num at 0.
                            num = this.addressS11B7P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 12 || this.CurrentPanleStyle == 36) {
                    // Styles 12 and 36 share the S12 fields. Page 0 has rows 0 to 7, page 1 has
                    // rows 0 to 6.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Styles 12 and 36, page 0, row 0 both read addressS12B1P1T1.
                            num = this.addressS12B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS12B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS12B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS12B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS12B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS12B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS12B7P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            // Row 7 is the last matched row on page 0 for styles 12 and 36. Row 8
                            // leaves num at 0.
                            num = this.addressS12B8P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Page 1 for styles 12 and 36 restarts at row 0 with the P2 fields.
                            num = this.addressS12B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS12B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS12B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS12B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS12B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS12B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on page 1 for styles 12 and 36.
                            num = this.addressS12B7P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 13 || this.CurrentPanleStyle == 83) {
                    // Styles 13 and 83 share the S13 fields and ignore the page. Four rows, 0 to
                    // 3.
                    if (this.dgvLightKeys.CurrentRow.Index == 0) {
                        // Styles 13 and 83, row 0 read addressS13B1P1T1 on any page.
                        num = this.addressS13B1P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                        num = this.addressS13B2P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                        num = this.addressS13B3P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                        // Row 3 is the last matched row for styles 13 and 83. Row 4 leaves num at
                        // 0.
                        num = this.addressS13B4P1T1;
                    }
                } else if (this.CurrentPanleStyle == 14) {
                    // Style 14 ignores the page selection. Six rows, 0 to 5.
                    if (this.dgvLightKeys.CurrentRow.Index == 0) {
                        // Style 14, row 0 reads addressS14B1P1T1 on any page.
                        num = this.addressS14B1P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                        num = this.addressS14B2P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                        num = this.addressS14B3P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                        num = this.addressS14B4P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                        num = this.addressS14B5P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                        // Row 5 is the last matched row for style 14. Row 6 leaves num at 0.
                        num = this.addressS14B6P1T1;
                    }
                } else if (this.CurrentPanleStyle == 15) {
                    // Style 15: page 0 has rows 0 to 8, page 1 has rows 0 to 14, the largest
                    // second page in this group.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 15, page 0, row 0 reads addressS15B1P1T1.
                            num = this.addressS15B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS15B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS15B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS15B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS15B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS15B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS15B7P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS15B8P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            // Row 8 is the last matched row on style 15, page 0. Row 9 leaves num
                            // at 0.
                            num = this.addressS15B9P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 15, page 1 restarts at row 0 with the P2 fields. This page
                            // accepts fifteen rows.
                            num = this.addressS15B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS15B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS15B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS15B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS15B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS15B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS15B7P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS15B8P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS15B9P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            num = this.addressS15B10P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 10) {
                            num = this.addressS15B11P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 11) {
                            num = this.addressS15B12P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 12) {
                            num = this.addressS15B13P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 13) {
                            num = this.addressS15B14P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 14) {
                            // Row 14 is the last matched row on style 15, page 1. Row 15 leaves
                            // num at 0.
                            num = this.addressS15B15P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 16) {
                    // Style 16: page 0 has rows 0 to 9, page 1 has rows 0 to 14.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 16, page 0, row 0 reads addressS16B1P1T1.
                            num = this.addressS16B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS16B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS16B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS16B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS16B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS16B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS16B7P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS16B8P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS16B9P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            // Row 9 is the last matched row on style 16, page 0. Row 10 leaves num
                            // at 0.
                            num = this.addressS16B10P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 16, page 1 restarts at row 0 with the P2 fields.
                            num = this.addressS16B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS16B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS16B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS16B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS16B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS16B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS16B7P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS16B8P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS16B9P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            num = this.addressS16B10P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 10) {
                            num = this.addressS16B11P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 11) {
                            num = this.addressS16B12P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 12) {
                            num = this.addressS16B13P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 13) {
                            num = this.addressS16B14P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 14) {
                            // Row 14 is the last matched row on style 16, page 1.
                            num = this.addressS16B15P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 17) {
                    // Style 17 ignores the page selection. Five rows, 0 to 4.
                    if (this.dgvLightKeys.CurrentRow.Index == 0) {
                        // Style 17, row 0 reads addressS17B1P1T1 on any page.
                        num = this.addressS17B1P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                        num = this.addressS17B2P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                        num = this.addressS17B3P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                        num = this.addressS17B4P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                        // Row 4 is the last matched row for style 17. Row 5 leaves num at 0.
                        num = this.addressS17B5P1T1;
                    }
                } else if (this.CurrentPanleStyle == 18) {
                    // Style 18 ignores the page selection. Three rows, 0 to 2.
                    if (this.dgvLightKeys.CurrentRow.Index == 0) {
                        // Style 18, row 0 reads addressS18B1P1T1 on any page.
                        num = this.addressS18B1P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                        num = this.addressS18B2P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                        // Row 2 is the last matched row for style 18. Row 3 leaves num at 0.
                        num = this.addressS18B3P1T1;
                    }
                } else if (this.CurrentPanleStyle == 20) {
                    // Style 20: page 0 has rows 0 to 5, page 1 has rows 0 to 14.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 20, page 0, row 0 reads addressS20B1P1T1. Style 19 has no
                            // branch of its own, so it never reaches this or any other assignment.
                            num = this.addressS20B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS20B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS20B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS20B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS20B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            // Row 5 is the last matched row on style 20, page 0. Row 6 leaves num
                            // at 0.
                            num = this.addressS20B6P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 20, page 1 restarts at row 0 with the P2 fields and accepts
                            // rows up to 14.
                            num = this.addressS20B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS20B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS20B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS20B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS20B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS20B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS20B7P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS20B8P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS20B9P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            num = this.addressS20B10P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 10) {
                            num = this.addressS20B11P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 11) {
                            num = this.addressS20B12P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 12) {
                            num = this.addressS20B13P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 13) {
                            num = this.addressS20B14P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 14) {
                            // Row 14 is the last matched row on style 20, page 1.
                            num = this.addressS20B15P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 21) {
                    // Style 21: page 0 has rows 0 to 6, page 1 has rows 0 to 14.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 21, page 0, row 0 reads addressS21B1P1T1.
                            num = this.addressS21B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS21B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS21B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS21B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS21B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS21B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 21, page 0. Row 7 leaves num
                            // at 0.
                            num = this.addressS21B7P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 21, page 1 restarts at row 0 with the P2 fields.
                            num = this.addressS21B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS21B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS21B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS21B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS21B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS21B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS21B7P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS21B8P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS21B9P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            num = this.addressS21B10P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 10) {
                            num = this.addressS21B11P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 11) {
                            num = this.addressS21B12P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 12) {
                            num = this.addressS21B13P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 13) {
                            num = this.addressS21B14P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 14) {
                            // Row 14 is the last matched row on style 21, page 1. Row 15 leaves
                            // num at 0.
                            num = this.addressS21B15P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 22 || this.CurrentPanleStyle == 54 || this.CurrentPanleStyle == 55) {
                    // Styles 22, 54 and 55 all use the S22 fields. Page 0 has rows 0 to 5, page 1
                    // has rows 0 to 6.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Styles 22, 54 and 55 all reach this line for page 0, row 0, so all
                            // three read addressS22B1P1T1.
                            num = this.addressS22B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS22B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS22B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS22B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS22B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            // Row 5 is the last matched row on page 0 for styles 22, 54 and 55.
                            // Row 6 leaves num at 0.
                            num = this.addressS22B6P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Page 1 for styles 22, 54 and 55 restarts at row 0 with the P2
                            // fields.
                            num = this.addressS22B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS22B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS22B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS22B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS22B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS22B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on page 1 for styles 22, 54 and 55.
                            num = this.addressS22B7P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 23 || this.CurrentPanleStyle == 27) {
                    // Styles 23 and 27 share the S23 fields. Page 0 has rows 0 to 7, page 1 has
                    // rows 0 to 6.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Styles 23 and 27, page 0, row 0 both read addressS23B1P1T1.
                            num = this.addressS23B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS23B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS23B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS23B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS23B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS23B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS23B7P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            // Row 7 is the last matched row on page 0 for styles 23 and 27. Row 8
                            // leaves num at 0.
                            num = this.addressS23B8P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Page 1 for styles 23 and 27 restarts at row 0 with the P2 fields.
                            num = this.addressS23B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS23B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS23B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS23B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS23B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS23B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on page 1 for styles 23 and 27.
                            num = this.addressS23B7P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 25) {
                    // Style 25: page 0 has rows 0 to 6, page 1 has rows 0 to 14.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 25, page 0, row 0 reads addressS25B1P1T1.
                            num = this.addressS25B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS25B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS25B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS25B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS25B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS25B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 25, page 0. Row 7 leaves num
                            // at 0.
                            num = this.addressS25B7P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 25, page 1 restarts at row 0 with the P2 fields.
                            num = this.addressS25B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS25B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS25B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS25B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS25B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS25B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS25B7P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS25B8P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS25B9P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            num = this.addressS25B10P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 10) {
                            num = this.addressS25B11P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 11) {
                            num = this.addressS25B12P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 12) {
                            num = this.addressS25B13P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 13) {
                            num = this.addressS25B14P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 14) {
                            // Row 14 is the last matched row on style 25, page 1.
                            num = this.addressS25B15P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 26 || this.CurrentPanleStyle == 31 || this.CurrentPanleStyle == 32 || this.CurrentPanleStyle == 45 || this.CurrentPanleStyle == 46) {
                    // Styles 26, 31, 32, 45 and 46 have a single address, used only for row 0
                    // whatever the page. Any other row leaves num at 0.
                    if (this.dgvLightKeys.CurrentRow.Index == 0) {
                        // This is the only assignment shared by five styles. For example, style 45
                        // with the current row at 1 leaves num at 0, and only the preview changes.
                        num = this.addressS26B1P1T1;
                    }
                } else if (this.CurrentPanleStyle == 28) {
                    // Style 28: page 0 has rows 0 to 7, page 1 has rows 0 to 14.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 28, page 0, row 0 reads addressS28B1P1T1.
                            num = this.addressS28B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS28B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS28B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS28B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS28B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS28B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS28B7P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            // Row 7 is the last matched row on style 28, page 0. Row 8 leaves num
                            // at 0.
                            num = this.addressS28B8P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 28, page 1 restarts at row 0 with the P2 fields.
                            num = this.addressS28B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS28B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS28B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS28B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS28B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS28B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS28B7P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS28B8P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS28B9P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            num = this.addressS28B10P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 10) {
                            num = this.addressS28B11P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 11) {
                            num = this.addressS28B12P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 12) {
                            num = this.addressS28B13P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 13) {
                            num = this.addressS28B14P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 14) {
                            // Row 14 is the last matched row on style 28, page 1.
                            num = this.addressS28B15P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 29) {
                    // Style 29: page 0 has only rows 0 to 3, page 1 has rows 0 to 14.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 29, page 0, row 0 reads addressS29B1P1T1.
                            num = this.addressS29B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS29B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS29B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            // Row 3 is the last matched row on style 29, page 0. Row 4 leaves num
                            // at 0, though page 1 accepts it.
                            num = this.addressS29B4P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 29, page 1 restarts at row 0 with the P2 fields.
                            num = this.addressS29B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS29B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS29B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS29B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS29B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS29B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS29B7P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS29B8P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS29B9P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            num = this.addressS29B10P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 10) {
                            num = this.addressS29B11P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 11) {
                            num = this.addressS29B12P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 12) {
                            num = this.addressS29B13P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 13) {
                            num = this.addressS29B14P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 14) {
                            // Row 14 is the last matched row on style 29, page 1.
                            num = this.addressS29B15P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 30) {
                    // Style 30 ignores the page selection. Four rows, 0 to 3.
                    if (this.dgvLightKeys.CurrentRow.Index == 0) {
                        // Style 30, row 0 reads addressS30B1P1T1 on any page.
                        num = this.addressS30B1P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                        num = this.addressS30B2P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                        num = this.addressS30B3P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                        // Row 3 is the last matched row for style 30. Row 4 leaves num at 0.
                        num = this.addressS30B4P1T1;
                    }
                } else if (this.CurrentPanleStyle == 33 || this.CurrentPanleStyle == 47) {
                    // Styles 33 and 47 share the S33 fields and ignore the page. Two rows, 0 and
                    // 1.
                    if (this.dgvLightKeys.CurrentRow.Index == 0) {
                        // Styles 33 and 47, row 0 read addressS33B1P1T1 on any page.
                        num = this.addressS33B1P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                        // Row 1 is the last matched row for styles 33 and 47. Row 2 leaves num at
                        // 0.
                        num = this.addressS33B2P1T1;
                    }
                } else if (this.CurrentPanleStyle == 34) {
                    // Style 34 ignores the page selection. Six rows, 0 to 5.
                    if (this.dgvLightKeys.CurrentRow.Index == 0) {
                        // Style 34, row 0 reads addressS34B1P1T1 on any page.
                        num = this.addressS34B1P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                        num = this.addressS34B2P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                        num = this.addressS34B3P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                        num = this.addressS34B4P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                        num = this.addressS34B5P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                        // Row 5 is the last matched row for style 34. Row 6 leaves num at 0.
                        num = this.addressS34B6P1T1;
                    }
                } else if (this.CurrentPanleStyle == 35 || this.CurrentPanleStyle == 90) {
                    // Styles 35 and 90 share the S35 fields. Page 0 has rows 0 to 4, page 1 has
                    // rows 0 to 6.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Styles 35 and 90, page 0, row 0 both read addressS35B1P1T1.
                            num = this.addressS35B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS35B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS35B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS35B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            // Row 4 is the last matched row on page 0 for styles 35 and 90. Row 5
                            // leaves num at 0.
                            num = this.addressS35B5P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Page 1 for styles 35 and 90 restarts at row 0 with the P2 fields.
                            num = this.addressS35B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS35B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS35B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS35B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS35B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS35B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on page 1 for styles 35 and 90.
                            num = this.addressS35B7P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 37) {
                    // Style 37 ignores the page selection. Five rows, 0 to 4.
                    if (this.dgvLightKeys.CurrentRow.Index == 0) {
                        // Style 37, row 0 reads addressS37B1P1T1 on any page.
                        num = this.addressS37B1P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                        num = this.addressS37B2P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                        num = this.addressS37B3P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                        num = this.addressS37B4P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                        // Row 4 is the last matched row for style 37. Row 5 leaves num at 0.
                        num = this.addressS37B5P1T1;
                    }
                } else if (this.CurrentPanleStyle == 38) {
                    // Style 38 ignores the page selection. Five rows, 0 to 4.
                    if (this.dgvLightKeys.CurrentRow.Index == 0) {
                        // Style 38, row 0 reads addressS38B1P1T1 on any page.
                        num = this.addressS38B1P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                        num = this.addressS38B2P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                        num = this.addressS38B3P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                        num = this.addressS38B4P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                        // Row 4 is the last matched row for style 38. Row 5 leaves num at 0.
                        num = this.addressS38B5P1T1;
                    }
                } else if (this.CurrentPanleStyle == 39 || this.CurrentPanleStyle == 48) {
                    // Styles 39 and 48 share the S39 fields and ignore the page. Three rows, 0 to
                    // 2.
                    if (this.dgvLightKeys.CurrentRow.Index == 0) {
                        // Styles 39 and 48, row 0 read addressS39B1P1T1 on any page.
                        num = this.addressS39B1P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                        num = this.addressS39B2P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                        // Row 2 is the last matched row for styles 39 and 48. Row 3 leaves num at
                        // 0.
                        num = this.addressS39B3P1T1;
                    }
                } else if (this.CurrentPanleStyle == 40) {
                    // Style 40, page 0 does not follow row order. Rows 0 to 2 take fields 1 to 3,
                    // rows 3 and 4 take fields 6 and 7, and rows 5 and 6 take fields 4 and 5. Page
                    // 1 uses the plain order for rows 0 to 6. Keep this mapping in step with the
                    // grid row order for this style.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 40, page 0: rows 0 to 2 still follow the plain order, so row 0
                            // reads field 1.
                            num = this.addressS40B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS40B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS40B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            // Row 3 takes the field numbered 6, not 4, on this page.
                            num = this.addressS40B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            // Row 4 on style 40, page 0 reads field 7, continuing on from row 3's
                            // field 6.
                            num = this.addressS40B7P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            // Row 5 takes the field numbered 4, so fields 4 and 5 come after 6 and
                            // 7 here.
                            num = this.addressS40B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 on style 40, page 0 reads field 5, so field 5 belongs to the
                            // last row on this page. Row 7 leaves num at 0.
                            num = this.addressS40B5P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 40, page 1 uses the plain order. Row 3 here reads
                            // addressS40B4P2T1, unlike page 0, where row 3 reads field 6.
                            num = this.addressS40B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS40B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS40B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS40B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS40B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS40B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 40, page 1. Row 7 leaves num
                            // at 0.
                            num = this.addressS40B7P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 41) {
                    // Style 41 ignores the page selection. Eight rows, 0 to 7.
                    if (this.dgvLightKeys.CurrentRow.Index == 0) {
                        // Style 41, row 0 reads addressS41B1P1T1 on any page.
                        num = this.addressS41B1P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                        num = this.addressS41B2P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                        num = this.addressS41B3P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                        num = this.addressS41B4P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                        num = this.addressS41B5P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                        num = this.addressS41B6P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                        num = this.addressS41B7P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                        // Row 7 is the last matched row for style 41. Row 8 leaves num at 0.
                        num = this.addressS41B8P1T1;
                    }
                } else if (this.CurrentPanleStyle == 42 || this.CurrentPanleStyle == 56) {
                    // Styles 42 and 56 share the S42 fields. Both pages have rows 0 to 6.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Styles 42 and 56, page 0, row 0 both read addressS42B1P1T1.
                            num = this.addressS42B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS42B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS42B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS42B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS42B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS42B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on page 0 for styles 42 and 56.
                            num = this.addressS42B7P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Page 1 for styles 42 and 56 restarts at row 0 with the P2 fields.
                            num = this.addressS42B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS42B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS42B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS42B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS42B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS42B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on page 1 for styles 42 and 56. Row 7
                            // leaves num at 0. Style 43 has no branch, so it never reaches this
                            // chain's assignments.
                            num = this.addressS42B7P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 44) {
                    // Style 44 ignores the page selection. Seven rows, 0 to 6.
                    if (this.dgvLightKeys.CurrentRow.Index == 0) {
                        // Style 44, row 0 reads addressS44B1P1T1 on any page.
                        num = this.addressS44B1P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                        num = this.addressS44B2P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                        num = this.addressS44B3P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                        num = this.addressS44B4P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                        num = this.addressS44B5P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                        num = this.addressS44B6P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                        // Row 6 is the last matched row for style 44. Row 7 leaves num at 0.
                        num = this.addressS44B7P1T1;
                    }
                } else if (this.CurrentPanleStyle == 49 || this.CurrentPanleStyle == 64) {
                    // Styles 49 and 64 share the S49 fields and ignore the page. Four rows, 0 to
                    // 3.
                    if (this.dgvLightKeys.CurrentRow.Index == 0) {
                        // Styles 49 and 64, row 0 read addressS49B1P1T1 on any page.
                        num = this.addressS49B1P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                        num = this.addressS49B2P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                        num = this.addressS49B3P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                        // Row 3 is the last matched row for styles 49 and 64. Row 4 leaves num at
                        // 0.
                        num = this.addressS49B4P1T1;
                    }
                } else if (this.CurrentPanleStyle == 50) {
                    // Style 50: page 0 has rows 0 to 4, page 1 has rows 0 to 6.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 50, page 0, row 0 reads addressS50B1P1T1.
                            num = this.addressS50B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS50B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS50B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS50B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            // Row 4 is the last matched row on style 50, page 0. Row 5 leaves num
                            // at 0.
                            num = this.addressS50B5P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 50, page 1 restarts at row 0 with the P2 fields.
                            num = this.addressS50B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS50B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS50B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS50B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS50B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS50B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 50, page 1.
                            num = this.addressS50B7P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 51) {
                    // Style 51 ignores the page selection. Two rows, 0 and 1.
                    if (this.dgvLightKeys.CurrentRow.Index == 0) {
                        // Style 51, row 0 reads addressS51B1P1T1 on any page.
                        num = this.addressS51B1P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                        // Row 1 is the last matched row for style 51. Row 2 leaves num at 0.
                        num = this.addressS51B2P1T1;
                    }
                } else if (this.CurrentPanleStyle == 52) {
                    // Style 52 ignores the page selection. Four rows, 0 to 3.
                    if (this.dgvLightKeys.CurrentRow.Index == 0) {
                        // Style 52, row 0 reads addressS52B1P1T1 on any page.
                        num = this.addressS52B1P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                        num = this.addressS52B2P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                        num = this.addressS52B3P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                        // Row 3 is the last matched row for style 52. Row 4 leaves num at 0.
                        num = this.addressS52B4P1T1;
                    }
                } else if (this.CurrentPanleStyle == 53) {
                    // Style 53: page 0 has rows 0 to 3, page 1 has rows 0 to 6.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 53, page 0, row 0 reads addressS53B1P1T1.
                            num = this.addressS53B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS53B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS53B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            // Row 3 is the last matched row on style 53, page 0. Row 4 leaves num
                            // at 0.
                            num = this.addressS53B4P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 53, page 1 restarts at row 0 with the P2 fields.
                            num = this.addressS53B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS53B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS53B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS53B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS53B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS53B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 53, page 1.
                            num = this.addressS53B7P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 57) {
                    // Style 57: both pages have rows 0 to 6.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 57, page 0, row 0 reads addressS57B1P1T1.
                            num = this.addressS57B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS57B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS57B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS57B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS57B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS57B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 57, page 0.
                            num = this.addressS57B7P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 57, page 1 restarts at row 0 with the P2 fields.
                            num = this.addressS57B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS57B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS57B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS57B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS57B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS57B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 57, page 1. Row 7 leaves num
                            // at 0.
                            num = this.addressS57B7P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 58) {
                    // Style 58: page 0 has rows 0 to 11, page 1 has rows 0 to 6. The first page is
                    // the larger one here.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 58, page 0, row 0 reads addressS58B1P1T1.
                            num = this.addressS58B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS58B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS58B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS58B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS58B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS58B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS58B7P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS58B8P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS58B9P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            num = this.addressS58B10P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 10) {
                            num = this.addressS58B11P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 11) {
                            // Row 11 is the last matched row on style 58, page 0. Row 12 leaves
                            // num at 0.
                            num = this.addressS58B12P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 58, page 1 restarts at row 0 with the P2 fields. It accepts
                            // only seven rows.
                            num = this.addressS58B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS58B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS58B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS58B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS58B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS58B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 58, page 1. For example, row
                            // 9 is valid on page 0 but gives 0 here.
                            num = this.addressS58B7P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 59) {
                    // Style 59: page 0 has rows 0 to 3, page 1 has rows 0 to 14.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 59, page 0, row 0 reads addressS59B1P1T1.
                            num = this.addressS59B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS59B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS59B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            // Row 3 is the last matched row on style 59, page 0. Row 4 leaves num
                            // at 0.
                            num = this.addressS59B4P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 59, page 1 restarts at row 0 with the P2 fields.
                            num = this.addressS59B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS59B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS59B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS59B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS59B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS59B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS59B7P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS59B8P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS59B9P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            num = this.addressS59B10P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 10) {
                            num = this.addressS59B11P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 11) {
                            num = this.addressS59B12P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 12) {
                            num = this.addressS59B13P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 13) {
                            num = this.addressS59B14P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 14) {
                            // Row 14 is the last matched row on style 59, page 1.
                            num = this.addressS59B15P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 60) {
                    // Style 60 ignores the page selection. Eight rows, 0 to 7.
                    if (this.dgvLightKeys.CurrentRow.Index == 0) {
                        // Style 60, row 0 reads addressS60B1P1T1 on any page.
                        num = this.addressS60B1P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                        num = this.addressS60B2P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                        num = this.addressS60B3P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                        num = this.addressS60B4P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                        num = this.addressS60B5P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                        num = this.addressS60B6P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                        num = this.addressS60B7P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                        // Row 7 is the last matched row for style 60. Row 8 leaves num at 0.
                        num = this.addressS60B8P1T1;
                    }
                } else if (this.CurrentPanleStyle == 61) {
                    // Style 61: page 0 has rows 0 to 13, page 1 has rows 0 to 6.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 61, page 0, row 0 reads addressS61B1P1T1.
                            num = this.addressS61B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS61B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS61B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS61B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS61B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS61B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS61B7P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS61B8P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS61B9P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            num = this.addressS61B10P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 10) {
                            num = this.addressS61B11P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 11) {
                            num = this.addressS61B12P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 12) {
                            num = this.addressS61B13P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 13) {
                            // Row 13 is the last matched row on style 61, page 0. Row 14 leaves
                            // num at 0.
                            num = this.addressS61B14P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 61, page 1 restarts at row 0 with the P2 fields. It accepts
                            // only seven rows.
                            num = this.addressS61B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS61B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS61B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS61B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS61B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS61B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 61, page 1.
                            num = this.addressS61B7P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 63) {
                    // Style 63 ignores the page selection. Seven rows, 0 to 6.
                    if (this.dgvLightKeys.CurrentRow.Index == 0) {
                        // Style 63, row 0 reads addressS63B1P1T1 on any page. Style 62 never
                        // reaches here, because it is handled together with style 8.
                        num = this.addressS63B1P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                        num = this.addressS63B2P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                        num = this.addressS63B3P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                        num = this.addressS63B4P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                        num = this.addressS63B5P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                        num = this.addressS63B6P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                        // Row 6 is the last matched row for style 63. Row 7 leaves num at 0.
                        num = this.addressS63B7P1T1;
                    }
                } else if (this.CurrentPanleStyle == 65) {
                    // Style 65 ignores the page selection. Five rows, 0 to 4.
                    if (this.dgvLightKeys.CurrentRow.Index == 0) {
                        // Style 65, row 0 reads addressS65B1P1T1 on any page.
                        num = this.addressS65B1P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                        num = this.addressS65B2P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                        num = this.addressS65B3P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                        num = this.addressS65B4P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                        // Row 4 is the last matched row for style 65. Row 5 leaves num at 0.
                        num = this.addressS65B5P1T1;
                    }
                } else if (this.CurrentPanleStyle == 66) {
                    // Style 66: page 0 has rows 0 to 5, page 1 has rows 0 to 12.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 66, page 0, row 0 reads addressS66B1P1T1.
                            num = this.addressS66B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS66B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS66B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS66B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS66B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            // Row 5 is the last matched row on style 66, page 0. Row 6 leaves num
                            // at 0.
                            num = this.addressS66B6P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 66, page 1 restarts at row 0 with the P2 fields.
                            num = this.addressS66B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS66B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS66B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS66B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS66B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS66B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS66B7P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS66B8P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS66B9P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            num = this.addressS66B10P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 10) {
                            num = this.addressS66B11P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 11) {
                            num = this.addressS66B12P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 12) {
                            // Row 12 is the last matched row on style 66, page 1. Row 13 leaves
                            // num at 0.
                            num = this.addressS66B13P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 67) {
                    // Style 67: page 0 has only rows 0 and 1, page 1 has rows 0 to 12.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 67, page 0, row 0 reads addressS67B1P1T1.
                            num = this.addressS67B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            // Row 1 is the last matched row on style 67, page 0. Row 2 leaves num
                            // at 0.
                            num = this.addressS67B2P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 67, page 1 restarts at row 0 with the P2 fields.
                            num = this.addressS67B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS67B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS67B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS67B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS67B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS67B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS67B7P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS67B8P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS67B9P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            num = this.addressS67B10P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 10) {
                            num = this.addressS67B11P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 11) {
                            num = this.addressS67B12P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 12) {
                            // Row 12 is the last matched row on style 67, page 1.
                            num = this.addressS67B13P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 68) {
                    // Style 68: page 0 has rows 0 to 2, page 1 has rows 0 to 12.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 68, page 0, row 0 reads addressS68B1P1T1.
                            num = this.addressS68B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS68B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            // Row 2 is the last matched row on style 68, page 0. Row 3 leaves num
                            // at 0.
                            num = this.addressS68B3P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 68, page 1 restarts at row 0 with the P2 fields.
                            num = this.addressS68B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS68B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS68B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS68B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS68B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS68B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS68B7P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS68B8P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS68B9P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            num = this.addressS68B10P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 10) {
                            num = this.addressS68B11P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 11) {
                            num = this.addressS68B12P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 12) {
                            // Row 12 is the last matched row on style 68, page 1.
                            num = this.addressS68B13P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 69) {
                    // Style 69: page 0 has rows 0 to 2, page 1 has rows 0 to 6.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 69, page 0, row 0 reads addressS69B1P1T1.
                            num = this.addressS69B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS69B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            // Row 2 is the last matched row on style 69, page 0. Row 3 leaves num
                            // at 0.
                            num = this.addressS69B3P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 69, page 1 restarts at row 0 with the P2 fields.
                            num = this.addressS69B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS69B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS69B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS69B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS69B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS69B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 69, page 1.
                            num = this.addressS69B7P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 70) {
                    // Style 70: page 0 has rows 0 to 9, page 1 has rows 0 to 6.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 70, page 0, row 0 reads addressS70B1P1T1.
                            num = this.addressS70B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS70B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS70B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS70B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS70B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS70B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS70B7P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS70B8P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS70B9P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            // Row 9 is the last matched row on style 70, page 0. Row 10 leaves num
                            // at 0.
                            num = this.addressS70B10P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 70, page 1 restarts at row 0 with the P2 fields.
                            num = this.addressS70B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS70B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS70B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS70B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS70B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS70B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 70, page 1.
                            num = this.addressS70B7P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 71) {
                    // Style 71 ignores the page selection. Eight rows, 0 to 7.
                    if (this.dgvLightKeys.CurrentRow.Index == 0) {
                        // Style 71, row 0 reads addressS71B1P1T1 on any page.
                        num = this.addressS71B1P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                        num = this.addressS71B2P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                        num = this.addressS71B3P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                        num = this.addressS71B4P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                        num = this.addressS71B5P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                        num = this.addressS71B6P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                        num = this.addressS71B7P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                        // Row 7 is the last matched row for style 71. Row 8 leaves num at 0.
                        num = this.addressS71B8P1T1;
                    }
                } else if (this.CurrentPanleStyle == 72) {
                    // Style 72 has four pages: page 0 has rows 0 to 8, and pages 1, 2 and 3 each
                    // have rows 0 to 9. Page index 2 selects the P3 fields and page index 3 the P4
                    // fields.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 72, page 0, row 0 reads addressS72B1P1T1.
                            num = this.addressS72B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS72B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS72B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS72B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS72B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS72B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS72B7P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS72B8P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            // Row 8 is the last matched row on style 72, page 0. Row 9 leaves num
                            // at 0, though the other three pages accept it.
                            num = this.addressS72B9P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 72, page 1 reads the P2 fields from row 0.
                            num = this.addressS72B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS72B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS72B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS72B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS72B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS72B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS72B7P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS72B8P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS72B9P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            // Row 9 is the last matched row on style 72, page 1.
                            num = this.addressS72B10P2T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 2) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 72, page index 2 reads the P3 fields. The page number in the
                            // field name is always the index plus one.
                            num = this.addressS72B1P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS72B2P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS72B3P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS72B4P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS72B5P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS72B6P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS72B7P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS72B8P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS72B9P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            // Row 9 is the last matched row on style 72, page 2.
                            num = this.addressS72B10P3T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 3) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 72, page index 3 reads the P4 fields. Index 4 or higher
                            // matches no page and leaves num at 0.
                            num = this.addressS72B1P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS72B2P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS72B3P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS72B4P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS72B5P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS72B6P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS72B7P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS72B8P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS72B9P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            // Row 9 is the last matched row on style 72, page 3.
                            num = this.addressS72B10P4T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 73) {
                    // Style 73 has four pages: page 0 has rows 0 to 3, pages 1 to 3 have rows 0 to
                    // 9 each.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 73, page 0, row 0 reads addressS73B1P1T1.
                            num = this.addressS73B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS73B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS73B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            // Row 3 is the last matched row on style 73, page 0. Row 4 leaves num
                            // at 0.
                            num = this.addressS73B4P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 73, page 1 reads the P2 fields from row 0.
                            num = this.addressS73B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS73B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS73B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS73B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS73B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS73B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS73B7P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS73B8P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS73B9P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            // Row 9 is the last matched row on style 73, page 1.
                            num = this.addressS73B10P2T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 2) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 73, page index 2 reads the P3 fields.
                            num = this.addressS73B1P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS73B2P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS73B3P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS73B4P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS73B5P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS73B6P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS73B7P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS73B8P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS73B9P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            // Row 9 is the last matched row on style 73, page 2.
                            num = this.addressS73B10P3T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 3) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 73, page index 3 reads the P4 fields.
                            num = this.addressS73B1P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS73B2P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS73B3P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS73B4P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS73B5P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS73B6P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS73B7P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS73B8P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS73B9P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            // Row 9 is the last matched row on style 73, page 3. Row 10 leaves num
                            // at 0.
                            num = this.addressS73B10P4T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 74) {
                    // Style 74 has four pages: page 0 has rows 0 to 2, pages 1 to 3 have rows 0 to
                    // 9 each.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 74, page 0, row 0 reads addressS74B1P1T1.
                            num = this.addressS74B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS74B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            // Row 2 is the last matched row on style 74, page 0. Row 3 leaves num
                            // at 0.
                            num = this.addressS74B3P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 74, page 1 reads the P2 fields from row 0.
                            num = this.addressS74B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS74B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS74B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS74B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS74B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS74B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS74B7P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS74B8P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS74B9P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            // Row 9 is the last matched row on style 74, page 1.
                            num = this.addressS74B10P2T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 2) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 74, page index 2 reads the P3 fields.
                            num = this.addressS74B1P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS74B2P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS74B3P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS74B4P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS74B5P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS74B6P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS74B7P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS74B8P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS74B9P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            // Row 9 is the last matched row on style 74, page 2.
                            num = this.addressS74B10P3T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 3) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 74, page index 3 reads the P4 fields.
                            num = this.addressS74B1P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS74B2P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS74B3P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS74B4P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS74B5P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS74B6P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS74B7P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS74B8P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS74B9P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            // Row 9 is the last matched row on style 74, page 3.
                            num = this.addressS74B10P4T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 75) {
                    // Style 75 has four pages: page 0 has rows 0 to 8, pages 1 to 3 have rows 0 to
                    // 9 each.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 75, page 0, row 0 reads addressS75B1P1T1.
                            num = this.addressS75B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS75B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS75B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS75B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS75B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS75B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS75B7P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS75B8P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            // Row 8 is the last matched row on style 75, page 0. Row 9 leaves num
                            // at 0.
                            num = this.addressS75B9P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 75, page 1 reads the P2 fields from row 0.
                            num = this.addressS75B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS75B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS75B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS75B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS75B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS75B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS75B7P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS75B8P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS75B9P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            // Row 9 is the last matched row on style 75, page 1.
                            num = this.addressS75B10P2T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 2) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 75, page index 2 reads the P3 fields.
                            num = this.addressS75B1P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS75B2P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS75B3P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS75B4P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS75B5P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS75B6P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS75B7P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS75B8P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS75B9P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            // Row 9 is the last matched row on style 75, page 2.
                            num = this.addressS75B10P3T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 3) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 75, page index 3 reads the P4 fields.
                            num = this.addressS75B1P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS75B2P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS75B3P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS75B4P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS75B5P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS75B6P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS75B7P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS75B8P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS75B9P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            // Row 9 is the last matched row on style 75, page 3.
                            num = this.addressS75B10P4T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 76) {
                    // Style 76 has four pages: page 0 has rows 0 to 4, pages 1 to 3 have rows 0 to
                    // 9 each.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 76, page 0, row 0 reads addressS76B1P1T1.
                            num = this.addressS76B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS76B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS76B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS76B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            // Row 4 is the last matched row on style 76, page 0. Row 5 leaves num
                            // at 0.
                            num = this.addressS76B5P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 76, page 1 reads the P2 fields from row 0.
                            num = this.addressS76B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS76B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS76B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS76B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS76B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS76B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS76B7P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS76B8P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS76B9P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            // Row 9 is the last matched row on style 76, page 1.
                            num = this.addressS76B10P2T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 2) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 76, page index 2 reads the P3 fields.
                            num = this.addressS76B1P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS76B2P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS76B3P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS76B4P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS76B5P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS76B6P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS76B7P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS76B8P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS76B9P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            // Row 9 is the last matched row on style 76, page 2.
                            num = this.addressS76B10P3T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 3) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 76, page index 3 reads the P4 fields.
                            num = this.addressS76B1P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS76B2P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS76B3P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS76B4P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS76B5P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS76B6P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS76B7P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS76B8P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS76B9P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            // Row 9 is the last matched row on style 76, page 3.
                            num = this.addressS76B10P4T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 77) {
                    // Style 77 ignores the page selection. Seven rows, 0 to 6.
                    if (this.dgvLightKeys.CurrentRow.Index == 0) {
                        // Style 77, row 0 reads addressS77B1P1T1 on any page.
                        num = this.addressS77B1P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                        num = this.addressS77B2P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                        num = this.addressS77B3P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                        num = this.addressS77B4P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                        num = this.addressS77B5P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                        num = this.addressS77B6P1T1;
                    } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                        // Row 6 is the last matched row for style 77. Row 7 leaves num at 0.
                        num = this.addressS77B7P1T1;
                    }
                } else if (this.CurrentPanleStyle == 78) {
                    // Style 78: page 0 has rows 0 to 10, page 1 has rows 0 to 6.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 78, page 0, row 0 reads addressS78B1P1T1.
                            num = this.addressS78B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS78B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS78B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS78B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS78B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS78B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS78B7P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS78B8P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS78B9P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            num = this.addressS78B10P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 10) {
                            // Row 10 is the last matched row on style 78, page 0. Row 11 leaves
                            // num at 0.
                            num = this.addressS78B11P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 78, page 1 restarts at row 0 with the P2 fields.
                            num = this.addressS78B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS78B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS78B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS78B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS78B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS78B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 78, page 1.
                            num = this.addressS78B7P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 79) {
                    // Style 79: page 0 has rows 0 to 4, page 1 has rows 0 to 14.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 79, page 0, row 0 reads addressS79B1P1T1.
                            num = this.addressS79B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS79B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS79B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS79B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            // Row 4 is the last matched row on style 79, page 0. Row 5 leaves num
                            // at 0.
                            num = this.addressS79B5P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 79, page 1 restarts at row 0 with the P2 fields.
                            num = this.addressS79B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS79B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS79B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS79B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS79B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS79B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS79B7P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS79B8P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS79B9P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            num = this.addressS79B10P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 10) {
                            num = this.addressS79B11P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 11) {
                            num = this.addressS79B12P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 12) {
                            num = this.addressS79B13P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 13) {
                            num = this.addressS79B14P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 14) {
                            // Row 14 is the last matched row on style 79, page 1.
                            num = this.addressS79B15P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 80) {
                    // Style 80: page 0 has rows 0 to 10, page 1 has rows 0 to 6.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 80, page 0, row 0 reads addressS80B1P1T1.
                            num = this.addressS80B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS80B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS80B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS80B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS80B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS80B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS80B7P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS80B8P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS80B9P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            num = this.addressS80B10P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 10) {
                            // Row 10 is the last matched row on style 80, page 0. Row 11 leaves
                            // num at 0.
                            num = this.addressS80B11P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 80, page 1 restarts at row 0 with the P2 fields.
                            num = this.addressS80B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS80B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS80B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS80B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS80B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS80B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 80, page 1.
                            num = this.addressS80B7P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 81) {
                    // Style 81: both pages have rows 0 to 6.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 81, page 0, row 0 reads addressS81B1P1T1.
                            num = this.addressS81B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS81B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS81B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS81B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS81B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS81B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 81, page 0.
                            num = this.addressS81B7P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 81, page 1 restarts at row 0 with the P2 fields.
                            num = this.addressS81B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS81B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS81B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS81B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS81B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS81B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 81, page 1. Row 7 leaves num
                            // at 0.
                            num = this.addressS81B7P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 82) {
                    // Style 82 has three pages: page 0 has rows 0 to 2, pages 1 and 2 have rows 0
                    // to 9. A fourth page gives no address.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 82, page 0, row 0 reads addressS82B1P1T1.
                            num = this.addressS82B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS82B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            // Row 2 is the last matched row on style 82, page 0. Row 3 leaves num
                            // at 0.
                            num = this.addressS82B3P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 82, page 1 reads the P2 fields from row 0.
                            num = this.addressS82B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS82B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS82B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS82B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS82B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS82B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS82B7P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS82B8P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS82B9P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            // Row 9 is the last matched row on style 82, page 1.
                            num = this.addressS82B10P2T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 2) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 82, page index 2 reads the P3 fields. There is no P4 test for
                            // this style.
                            num = this.addressS82B1P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS82B2P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS82B3P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS82B4P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS82B5P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS82B6P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS82B7P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS82B8P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS82B9P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            // Row 9 is the last matched row on style 82, page 2. Style 83 never
                            // reaches this area, because it is handled together with style 13.
                            num = this.addressS82B10P3T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 84) {
                    // Style 84: page 0 has rows 0 to 5, page 1 has rows 0 to 4.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 84, page 0, row 0 reads addressS84B1P1T1.
                            num = this.addressS84B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS84B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS84B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS84B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS84B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            // Row 5 is the last matched row on style 84, page 0. Row 6 leaves num
                            // at 0.
                            num = this.addressS84B6P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 84, page 1 restarts at row 0 with the P2 fields. It accepts
                            // one row fewer than page 0.
                            num = this.addressS84B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS84B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS84B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS84B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            // Row 4 is the last matched row on style 84, page 1. Row 5 is valid on
                            // page 0 but gives 0 here.
                            num = this.addressS84B5P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 85) {
                    // Style 85 maps only page 0, rows 0 to 5. Any other page leaves num at 0.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 85, page 0, row 0 reads addressS85B1P1T1. There are no P2
                            // fields for this style.
                            num = this.addressS85B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS85B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS85B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS85B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS85B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            // Row 5 is the last matched row on style 85, page 0. Row 6 leaves num
                            // at 0.
                            num = this.addressS85B6P1T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 86) {
                    // Style 86 has three pages: page 0 has rows 0 to 5, pages 1 and 2 have rows 0
                    // to 6.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 86, page 0, row 0 reads addressS86B1P1T1.
                            num = this.addressS86B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS86B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS86B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS86B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS86B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            // Row 5 is the last matched row on style 86, page 0. Row 6 leaves num
                            // at 0.
                            num = this.addressS86B6P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 86, page 1 reads the P2 fields from row 0.
                            num = this.addressS86B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS86B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS86B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS86B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS86B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS86B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 86, page 1.
                            num = this.addressS86B7P2T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 2) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 86, page index 2 reads the P3 fields.
                            num = this.addressS86B1P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS86B2P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS86B3P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS86B4P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS86B5P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS86B6P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 86, page 2. Page index 3
                            // leaves num at 0.
                            num = this.addressS86B7P3T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 87) {
                    // Style 87 has three pages, each with rows 0 to 6.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 87, page 0, row 0 reads addressS87B1P1T1.
                            num = this.addressS87B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS87B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS87B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS87B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS87B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS87B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 87, page 0.
                            num = this.addressS87B7P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 87, page 1 reads the P2 fields from row 0.
                            num = this.addressS87B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS87B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS87B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS87B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS87B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS87B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 87, page 1.
                            num = this.addressS87B7P2T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 2) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 87, page index 2 reads the P3 fields.
                            num = this.addressS87B1P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS87B2P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS87B3P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS87B4P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS87B5P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS87B6P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 87, page 2. Row 7 leaves num
                            // at 0.
                            num = this.addressS87B7P3T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 95) {
                    // Style 95 has three pages: page 0 has rows 0 to 9, pages 1 and 2 have rows 0
                    // to 6.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 95, page 0, row 0 reads addressS95B1P1T1. This branch sits
                            // before style 88 in the chain.
                            num = this.addressS95B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS95B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS95B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS95B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS95B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS95B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS95B7P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS95B8P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS95B9P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            // Row 9 is the last matched row on style 95, page 0. Row 10 leaves num
                            // at 0.
                            num = this.addressS95B10P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 95, page 1 reads the P2 fields from row 0.
                            num = this.addressS95B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS95B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS95B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS95B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS95B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS95B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 95, page 1.
                            num = this.addressS95B7P2T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 2) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 95, page index 2 reads the P3 fields.
                            num = this.addressS95B1P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS95B2P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS95B3P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS95B4P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS95B5P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS95B6P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 95, page 2.
                            num = this.addressS95B7P3T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 88) {
                    // Style 88: page 0 has rows 0 to 6, page 1 has rows 0 to 3.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 88, page 0, row 0 reads addressS88B1P1T1.
                            num = this.addressS88B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS88B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS88B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS88B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS88B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS88B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 88, page 0. Row 7 leaves num
                            // at 0.
                            num = this.addressS88B7P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 88, page 1 restarts at row 0 with the P2 fields. It accepts
                            // only four rows.
                            num = this.addressS88B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS88B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS88B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            // Row 3 is the last matched row on style 88, page 1. Row 4 is valid on
                            // page 0 but gives 0 here.
                            num = this.addressS88B4P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 89) {
                    // Style 89: both pages have rows 0 to 3.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 89, page 0, row 0 reads addressS89B1P1T1.
                            num = this.addressS89B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS89B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS89B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            // Row 3 is the last matched row on style 89, page 0. Row 4 leaves num
                            // at 0.
                            num = this.addressS89B4P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 89, page 1 restarts at row 0 with the P2 fields.
                            num = this.addressS89B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS89B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS89B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            // Row 3 is the last matched row on style 89, page 1. Style 90 never
                            // reaches this area, because it is handled together with style 35.
                            num = this.addressS89B4P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 91) {
                    // Style 91: page 0 has rows 0 to 10, page 1 has rows 0 to 9.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 91, page 0, row 0 reads addressS91B1P1T1.
                            num = this.addressS91B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS91B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS91B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS91B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS91B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS91B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS91B7P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS91B8P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS91B9P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            num = this.addressS91B10P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 10) {
                            // Row 10 is the last matched row on style 91, page 0. Row 11 leaves
                            // num at 0.
                            num = this.addressS91B11P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 91, page 1 restarts at row 0 with the P2 fields.
                            num = this.addressS91B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS91B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS91B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS91B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS91B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS91B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS91B7P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS91B8P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS91B9P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            // Row 9 is the last matched row on style 91, page 1. Row 10 is valid
                            // on page 0 but gives 0 here.
                            num = this.addressS91B10P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 92) {
                    // Style 92 has three pages: page 0 has rows 0 to 2, page 1 has rows 0 to 9,
                    // page 2 has rows 0 to 6.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 92, page 0, row 0 reads addressS92B1P1T1.
                            num = this.addressS92B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS92B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            // Row 2 is the last matched row on style 92, page 0. Row 3 leaves num
                            // at 0.
                            num = this.addressS92B3P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 92, page 1 reads the P2 fields from row 0.
                            num = this.addressS92B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS92B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS92B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS92B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS92B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS92B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS92B7P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS92B8P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS92B9P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            // Row 9 is the last matched row on style 92, page 1.
                            num = this.addressS92B10P2T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 2) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 92, page index 2 reads the P3 fields.
                            num = this.addressS92B1P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS92B2P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS92B3P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS92B4P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS92B5P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS92B6P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 92, page 2. Rows 7 to 9 are
                            // valid on page 1 but give 0 here.
                            num = this.addressS92B7P3T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 93) {
                    // Style 93: page 0 has rows 0 to 4, page 1 has rows 0 to 3.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 93, page 0, row 0 reads addressS93B1P1T1.
                            num = this.addressS93B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS93B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS93B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS93B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            // Row 4 is the last matched row on style 93, page 0. Row 5 leaves num
                            // at 0.
                            num = this.addressS93B5P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 93, page 1 restarts at row 0 with the P2 fields.
                            num = this.addressS93B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS93B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS93B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            // Row 3 is the last matched row on style 93, page 1. Row 4 is valid on
                            // page 0 but gives 0 here.
                            num = this.addressS93B4P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 94) {
                    // Style 94: page 0 has rows 0 to 8, page 1 has rows 0 to 9.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 94, page 0, row 0 reads addressS94B1P1T1.
                            num = this.addressS94B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS94B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS94B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS94B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS94B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS94B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS94B7P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS94B8P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            // Row 8 is the last matched row on style 94, page 0. Row 9 leaves num
                            // at 0, though page 1 accepts it.
                            num = this.addressS94B9P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 94, page 1 restarts at row 0 with the P2 fields.
                            num = this.addressS94B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS94B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS94B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS94B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS94B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS94B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS94B7P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS94B8P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS94B9P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            // Row 9 is the last matched row on style 94, page 1.
                            num = this.addressS94B10P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 96) {
                    // Style 96 has three pages: page 0 has rows 0 to 2, page 1 has rows 0 to 6,
                    // page 2 has rows 0 to 14.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 96, page 0, row 0 reads addressS96B1P1T1.
                            num = this.addressS96B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS96B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            // Row 2 is the last matched row on style 96, page 0. Row 3 leaves num
                            // at 0.
                            num = this.addressS96B3P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 96, page 1 reads the P2 fields from row 0.
                            num = this.addressS96B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS96B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS96B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS96B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS96B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS96B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 96, page 1.
                            num = this.addressS96B7P2T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 2) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 96, page index 2 reads the P3 fields. It accepts fifteen rows.
                            num = this.addressS96B1P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS96B2P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS96B3P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS96B4P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS96B5P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS96B6P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS96B7P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS96B8P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS96B9P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            num = this.addressS96B10P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 10) {
                            num = this.addressS96B11P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 11) {
                            num = this.addressS96B12P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 12) {
                            num = this.addressS96B13P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 13) {
                            num = this.addressS96B14P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 14) {
                            // Row 14 is the last matched row on style 96, page 2. Row 15 leaves
                            // num at 0.
                            num = this.addressS96B15P3T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 97) {
                    // Style 97 has three pages: page 0 has rows 0 to 3, page 1 has rows 0 to 6,
                    // page 2 has rows 0 to 14.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 97, page 0, row 0 reads addressS97B1P1T1.
                            num = this.addressS97B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS97B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS97B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            // Row 3 is the last matched row on style 97, page 0. Row 4 leaves num
                            // at 0.
                            num = this.addressS97B4P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 97, page 1 reads the P2 fields from row 0.
                            num = this.addressS97B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS97B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS97B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS97B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS97B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS97B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 97, page 1.
                            num = this.addressS97B7P2T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 2) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 97, page index 2 reads the P3 fields.
                            num = this.addressS97B1P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS97B2P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS97B3P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS97B4P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS97B5P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS97B6P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS97B7P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS97B8P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS97B9P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            num = this.addressS97B10P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 10) {
                            num = this.addressS97B11P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 11) {
                            num = this.addressS97B12P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 12) {
                            num = this.addressS97B13P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 13) {
                            num = this.addressS97B14P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 14) {
                            // Row 14 is the last matched row on style 97, page 2.
                            num = this.addressS97B15P3T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 98) {
                    // Style 98: both pages have rows 0 to 5.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 98, page 0, row 0 reads addressS98B1P1T1.
                            num = this.addressS98B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS98B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS98B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS98B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS98B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            // Row 5 is the last matched row on style 98, page 0. Row 6 leaves num
                            // at 0.
                            num = this.addressS98B6P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 98, page 1 restarts at row 0 with the P2 fields.
                            num = this.addressS98B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS98B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS98B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS98B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS98B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            // Row 5 is the last matched row on style 98, page 1. Style 99 has no
                            // branch, so it leaves num at 0.
                            num = this.addressS98B6P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 100) {
                    // Style 100 maps only page 0, rows 0 to 6.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 100, page 0, row 0 reads addressS100B1P1T1. Page index 1 has
                            // no test here, so it leaves num at 0.
                            num = this.addressS100B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS100B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS100B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS100B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS100B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS100B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 100, page 0. Row 7 leaves num
                            // at 0.
                            num = this.addressS100B7P1T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 101) {
                    // Style 101: page 0 has rows 0 to 7, page 1 has rows 0 to 6.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 101, page 0, row 0 reads addressS101B1P1T1.
                            num = this.addressS101B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS101B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS101B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS101B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS101B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS101B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS101B7P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            // Row 7 is the last matched row on style 101, page 0. Row 8 leaves num
                            // at 0.
                            num = this.addressS101B8P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 101, page 1 restarts at row 0 with the P2 fields.
                            num = this.addressS101B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS101B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS101B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS101B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS101B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS101B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 101, page 1.
                            num = this.addressS101B7P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 102) {
                    // Style 102: page 0 has rows 0 to 8, page 1 has rows 0 to 6.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 102, page 0, row 0 reads addressS102B1P1T1.
                            num = this.addressS102B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS102B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS102B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS102B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS102B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS102B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS102B7P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS102B8P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            // Row 8 is the last matched row on style 102, page 0. Row 9 leaves num
                            // at 0.
                            num = this.addressS102B9P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 102, page 1 restarts at row 0 with the P2 fields.
                            num = this.addressS102B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS102B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS102B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS102B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS102B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS102B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 102, page 1.
                            num = this.addressS102B7P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 103) {
                    // Style 103 has three pages: page 0 has rows 0 to 4, page 1 has rows 0 to 15
                    // (the most rows of any page here), page 2 has rows 0 to 13.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 103, page 0, row 0 reads addressS103B1P1T1.
                            num = this.addressS103B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS103B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS103B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS103B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            // Row 4 is the last matched row on style 103, page 0. Row 5 leaves num
                            // at 0.
                            num = this.addressS103B5P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 103, page 1 reads the P2 fields from row 0. It accepts sixteen
                            // rows.
                            num = this.addressS103B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS103B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS103B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS103B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS103B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS103B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS103B7P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS103B8P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS103B9P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            num = this.addressS103B10P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 10) {
                            num = this.addressS103B11P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 11) {
                            num = this.addressS103B12P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 12) {
                            num = this.addressS103B13P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 13) {
                            num = this.addressS103B14P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 14) {
                            num = this.addressS103B15P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 15) {
                            // Row 15 is the last matched row on style 103, page 1, and the only
                            // place a field numbered 16 is read for this style.
                            num = this.addressS103B16P2T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 2) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 103, page index 2 reads the P3 fields.
                            num = this.addressS103B1P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS103B2P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS103B3P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS103B4P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS103B5P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS103B6P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS103B7P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS103B8P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS103B9P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            num = this.addressS103B10P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 10) {
                            num = this.addressS103B11P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 11) {
                            num = this.addressS103B12P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 12) {
                            num = this.addressS103B13P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 13) {
                            // Row 13 is the last matched row on style 103, page 2. Rows 14 and 15
                            // are valid on page 1 but give 0 here.
                            num = this.addressS103B14P3T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 104) {
                    // Style 104 has three pages: page 0 has rows 0 to 7, page 1 has rows 0 to 15,
                    // page 2 has rows 0 to 13.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 104, page 0, row 0 reads addressS104B1P1T1.
                            num = this.addressS104B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS104B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS104B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS104B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS104B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS104B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS104B7P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            // Row 7 is the last matched row on style 104, page 0. Row 8 leaves num
                            // at 0.
                            num = this.addressS104B8P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 104, page 1 reads the P2 fields from row 0.
                            num = this.addressS104B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS104B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS104B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS104B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS104B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS104B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS104B7P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS104B8P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS104B9P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            num = this.addressS104B10P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 10) {
                            num = this.addressS104B11P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 11) {
                            num = this.addressS104B12P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 12) {
                            num = this.addressS104B13P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 13) {
                            num = this.addressS104B14P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 14) {
                            num = this.addressS104B15P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 15) {
                            // Row 15 is the last matched row on style 104, page 1. Row 16 leaves
                            // num at 0.
                            num = this.addressS104B16P2T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 2) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 104, page index 2 reads the P3 fields.
                            num = this.addressS104B1P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS104B2P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS104B3P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS104B4P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS104B5P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS104B6P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS104B7P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS104B8P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS104B9P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            num = this.addressS104B10P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 10) {
                            num = this.addressS104B11P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 11) {
                            num = this.addressS104B12P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 12) {
                            num = this.addressS104B13P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 13) {
                            // Row 13 is the last matched row on style 104, page 2.
                            num = this.addressS104B14P3T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 105) {
                    // Style 105 has three pages: page 0 has rows 0 to 5, page 1 has rows 0 to 6,
                    // page 2 has rows 0 to 4.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 105, page 0, row 0 reads addressS105B1P1T1.
                            num = this.addressS105B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS105B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS105B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS105B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS105B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            // Row 5 is the last matched row on style 105, page 0. Row 6 leaves num
                            // at 0.
                            num = this.addressS105B6P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 105, page 1 reads the P2 fields from row 0.
                            num = this.addressS105B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS105B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS105B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS105B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS105B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS105B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 105, page 1.
                            num = this.addressS105B7P2T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 2) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 105, page index 2 reads the P3 fields. It accepts only five
                            // rows.
                            num = this.addressS105B1P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS105B2P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS105B3P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS105B4P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            // Row 4 is the last matched row on style 105, page 2. Rows 5 and 6
                            // give 0 here.
                            num = this.addressS105B5P3T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 106) {
                    // Style 106 has three pages: page 0 has rows 0 to 5, pages 1 and 2 have rows 0
                    // to 6.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 106, page 0, row 0 reads addressS106B1P1T1.
                            num = this.addressS106B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS106B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS106B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS106B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS106B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            // Row 5 is the last matched row on style 106, page 0. Row 6 leaves num
                            // at 0.
                            num = this.addressS106B6P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 106, page 1 reads the P2 fields from row 0.
                            num = this.addressS106B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS106B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS106B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS106B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS106B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS106B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 106, page 1.
                            num = this.addressS106B7P2T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 2) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 106, page index 2 reads the P3 fields.
                            num = this.addressS106B1P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS106B2P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS106B3P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS106B4P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS106B5P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS106B6P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 106, page 2.
                            num = this.addressS106B7P3T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 107) {
                    // Style 107 maps only page 0, rows 0 to 8.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 107, page 0, row 0 reads addressS107B1P1T1. Any other page
                            // leaves num at 0.
                            num = this.addressS107B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS107B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS107B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS107B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS107B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS107B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS107B7P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS107B8P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            // Row 8 is the last matched row for style 107. Row 9 leaves num at 0.
                            num = this.addressS107B9P1T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 108) {
                    // Style 108 maps only page 0, rows 0 to 4.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 108, page 0, row 0 reads addressS108B1P1T1. Any other page
                            // leaves num at 0.
                            num = this.addressS108B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS108B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS108B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS108B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            // Row 4 is the last matched row for style 108. Row 5 leaves num at 0.
                            num = this.addressS108B5P1T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 109) {
                    // Style 109 has three pages: page 0 has rows 0 to 8, pages 1 and 2 have rows 0
                    // to 6.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 109, page 0, row 0 reads addressS109B1P1T1.
                            num = this.addressS109B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS109B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS109B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS109B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS109B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS109B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS109B7P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS109B8P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            // Row 8 is the last matched row on style 109, page 0. Row 9 leaves num
                            // at 0.
                            num = this.addressS109B9P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 109, page 1 reads the P2 fields from row 0.
                            num = this.addressS109B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS109B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS109B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS109B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS109B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS109B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 109, page 1.
                            num = this.addressS109B7P2T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 2) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 109, page index 2 reads the P3 fields.
                            num = this.addressS109B1P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS109B2P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS109B3P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS109B4P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS109B5P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS109B6P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 109, page 2.
                            num = this.addressS109B7P3T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 110) {
                    // Style 110 has four pages: page 0 has rows 0 to 3, page 1 has rows 0 to 9,
                    // pages 2 and 3 have rows 0 to 6.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 110, page 0, row 0 reads addressS110B1P1T1.
                            num = this.addressS110B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS110B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS110B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            // Row 3 is the last matched row on style 110, page 0. Row 4 leaves num
                            // at 0.
                            num = this.addressS110B4P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 110, page 1 reads the P2 fields from row 0.
                            num = this.addressS110B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS110B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS110B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS110B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS110B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS110B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS110B7P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS110B8P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS110B9P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            // Row 9 is the last matched row on style 110, page 1.
                            num = this.addressS110B10P2T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 2) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 110, page index 2 reads the P3 fields.
                            num = this.addressS110B1P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS110B2P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS110B3P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS110B4P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS110B5P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS110B6P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 110, page 2.
                            num = this.addressS110B7P3T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 3) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 110, page index 3 reads the P4 fields.
                            num = this.addressS110B1P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS110B2P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS110B3P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS110B4P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS110B5P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS110B6P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 110, page 3. Row 7 leaves num
                            // at 0.
                            num = this.addressS110B7P4T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 111) {
                    // Style 111 maps only page 0, rows 0 to 5.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 111, page 0, row 0 reads addressS111B1P1T1. Any other page
                            // leaves num at 0.
                            num = this.addressS111B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS111B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS111B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS111B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS111B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            // Row 5 is the last matched row for style 111. Row 6 leaves num at 0.
                            num = this.addressS111B6P1T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 112) {
                    // Style 112: page 0 has rows 0 to 4, page 1 has rows 0 to 6.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 112, page 0, row 0 reads addressS112B1P1T1.
                            num = this.addressS112B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS112B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS112B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS112B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            // Row 4 is the last matched row on style 112, page 0. Row 5 leaves num
                            // at 0.
                            num = this.addressS112B5P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 112, page 1 restarts at row 0 with the P2 fields.
                            num = this.addressS112B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS112B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS112B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS112B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS112B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS112B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 112, page 1.
                            num = this.addressS112B7P2T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 113) {
                    // Style 113 has three pages: page 0 has rows 0 to 5, pages 1 and 2 have rows 0
                    // to 6.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 113, page 0, row 0 reads addressS113B1P1T1.
                            num = this.addressS113B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS113B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS113B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS113B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS113B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            // Row 5 is the last matched row on style 113, page 0. Row 6 leaves num
                            // at 0.
                            num = this.addressS113B6P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 113, page 1 reads the P2 fields from row 0.
                            num = this.addressS113B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS113B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS113B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS113B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS113B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS113B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 113, page 1.
                            num = this.addressS113B7P2T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 2) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 113, page index 2 reads the P3 fields.
                            num = this.addressS113B1P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS113B2P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS113B3P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS113B4P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS113B5P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS113B6P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 113, page 2.
                            num = this.addressS113B7P3T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 114) {
                    // Style 114 has three pages: page 0 has rows 0 to 5, pages 1 and 2 have rows 0
                    // to 6.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 114, page 0, row 0 reads addressS114B1P1T1.
                            num = this.addressS114B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS114B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS114B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS114B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS114B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            // Row 5 is the last matched row on style 114, page 0. Row 6 leaves num
                            // at 0.
                            num = this.addressS114B6P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 114, page 1 reads the P2 fields from row 0.
                            num = this.addressS114B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS114B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS114B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS114B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS114B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS114B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 114, page 1.
                            num = this.addressS114B7P2T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 2) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 114, page index 2 reads the P3 fields.
                            num = this.addressS114B1P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS114B2P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS114B3P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS114B4P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS114B5P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS114B6P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 114, page 2.
                            num = this.addressS114B7P3T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 115) {
                    // Style 115 has four pages: page 0 has rows 0 to 3, page 1 has rows 0 to 12,
                    // pages 2 and 3 have rows 0 to 6.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 115, page 0, row 0 reads addressS115B1P1T1.
                            num = this.addressS115B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS115B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS115B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            // Row 3 is the last matched row on style 115, page 0. Row 4 leaves num
                            // at 0.
                            num = this.addressS115B4P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 115, page 1 reads the P2 fields from row 0.
                            num = this.addressS115B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS115B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS115B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS115B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS115B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS115B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS115B7P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS115B8P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS115B9P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            num = this.addressS115B10P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 10) {
                            num = this.addressS115B11P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 11) {
                            num = this.addressS115B12P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 12) {
                            // Row 12 is the last matched row on style 115, page 1. Row 13 leaves
                            // num at 0.
                            num = this.addressS115B13P2T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 2) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 115, page index 2 reads the P3 fields.
                            num = this.addressS115B1P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS115B2P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS115B3P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS115B4P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS115B5P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS115B6P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 115, page 2.
                            num = this.addressS115B7P3T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 3) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 115, page index 3 reads the P4 fields.
                            num = this.addressS115B1P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS115B2P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS115B3P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS115B4P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS115B5P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS115B6P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 115, page 3.
                            num = this.addressS115B7P4T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 116) {
                    // Style 116 maps only page 0, rows 0 to 11.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 116, page 0, row 0 reads addressS116B1P1T1. Any other page
                            // leaves num at 0.
                            num = this.addressS116B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS116B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS116B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS116B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS116B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS116B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS116B7P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS116B8P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS116B9P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            num = this.addressS116B10P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 10) {
                            num = this.addressS116B11P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 11) {
                            // Row 11 is the last matched row for style 116. Row 12 leaves num at
                            // 0.
                            num = this.addressS116B12P1T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 117) {
                    // Style 117 maps only page 0, rows 0 to 10.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 117, page 0, row 0 reads addressS117B1P1T1. Any other page
                            // leaves num at 0.
                            num = this.addressS117B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS117B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS117B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS117B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS117B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS117B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS117B7P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS117B8P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS117B9P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            num = this.addressS117B10P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 10) {
                            // Row 10 is the last matched row for style 117. Row 11 leaves num at
                            // 0.
                            num = this.addressS117B11P1T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 118) {
                    // Style 118 maps only page 0, rows 0 to 11.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 118, page 0, row 0 reads addressS118B1P1T1. Any other page
                            // leaves num at 0.
                            num = this.addressS118B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS118B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS118B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS118B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS118B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS118B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            num = this.addressS118B7P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 7) {
                            num = this.addressS118B8P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 8) {
                            num = this.addressS118B9P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 9) {
                            num = this.addressS118B10P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 10) {
                            num = this.addressS118B11P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 11) {
                            // Row 11 is the last matched row for style 118. Row 12 leaves num at
                            // 0.
                            num = this.addressS118B12P1T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 119) {
                    // Style 119 maps only page 0, rows 0 to 5.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 119, page 0, row 0 reads addressS119B1P1T1. Any other page
                            // leaves num at 0.
                            num = this.addressS119B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS119B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS119B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS119B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS119B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            // Row 5 is the last matched row for style 119. Row 6 leaves num at 0.
                            num = this.addressS119B6P1T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 120) {
                    // Style 120 maps only page 0, rows 0 to 2.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 120, page 0, row 0 reads addressS120B1P1T1. Any other page
                            // leaves num at 0.
                            num = this.addressS120B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS120B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            // Row 2 is the last matched row for style 120. Row 3 leaves num at 0.
                            num = this.addressS120B3P1T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 121) {
                    // Style 121 maps only page 0, rows 0 to 4.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 121, page 0, row 0 reads addressS121B1P1T1. Any other page
                            // leaves num at 0.
                            num = this.addressS121B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS121B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS121B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS121B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            // Row 4 is the last matched row for style 121. Row 5 leaves num at 0.
                            // Styles 122 to 205 have no branch and leave num at 0.
                            num = this.addressS121B5P1T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 206) {
                    // Style 206 has four pages: pages 0 and 1 have rows 0 to 6, page 2 has rows 0
                    // to 3, page 3 has rows 0 to 6.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 206, page 0, row 0 reads addressS206B1P1T1.
                            num = this.addressS206B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS206B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS206B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS206B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS206B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS206B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 206, page 0. Row 7 leaves num
                            // at 0.
                            num = this.addressS206B7P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 206, page 1 reads the P2 fields from row 0.
                            num = this.addressS206B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS206B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS206B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS206B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS206B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS206B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 206, page 1.
                            num = this.addressS206B7P2T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 2) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 206, page index 2 reads the P3 fields. It accepts only four
                            // rows.
                            num = this.addressS206B1P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS206B2P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS206B3P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            // Row 3 is the last matched row on style 206, page 2. Rows 4 to 6 are
                            // valid on the other pages but give 0 here.
                            num = this.addressS206B4P3T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 3) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 206, page index 3 reads the P4 fields.
                            num = this.addressS206B1P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS206B2P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS206B3P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS206B4P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS206B5P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS206B6P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 206, page 3.
                            num = this.addressS206B7P4T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 207) {
                    // Style 207 has four pages: pages 0 and 1 have rows 0 to 3, pages 2 and 3 have
                    // rows 0 to 5.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 207, page 0, row 0 reads addressS207B1P1T1.
                            num = this.addressS207B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS207B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS207B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            // Row 3 is the last matched row on style 207, page 0. Row 4 leaves num
                            // at 0.
                            num = this.addressS207B4P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 207, page 1 reads the P2 fields from row 0.
                            num = this.addressS207B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS207B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS207B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            // Row 3 is the last matched row on style 207, page 1.
                            num = this.addressS207B4P2T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 2) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 207, page index 2 reads the P3 fields. It accepts six rows.
                            num = this.addressS207B1P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS207B2P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS207B3P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS207B4P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS207B5P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            // Row 5 is the last matched row on style 207, page 2.
                            num = this.addressS207B6P3T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 3) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 207, page index 3 reads the P4 fields.
                            num = this.addressS207B1P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS207B2P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS207B3P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS207B4P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS207B5P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            // Row 5 is the last matched row on style 207, page 3. Row 6 leaves num
                            // at 0.
                            num = this.addressS207B6P4T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 208) {
                    // Style 208 has four pages: pages 0 to 2 have rows 0 to 6, page 3 has rows 0
                    // to 4.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 208, page 0, row 0 reads addressS208B1P1T1.
                            num = this.addressS208B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS208B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS208B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS208B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS208B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS208B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 208, page 0.
                            num = this.addressS208B7P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 208, page 1 reads the P2 fields from row 0.
                            num = this.addressS208B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS208B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS208B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS208B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS208B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS208B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 208, page 1.
                            num = this.addressS208B7P2T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 2) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 208, page index 2 reads the P3 fields.
                            num = this.addressS208B1P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS208B2P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS208B3P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS208B4P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS208B5P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS208B6P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 208, page 2.
                            num = this.addressS208B7P3T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 3) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 208, page index 3 reads the P4 fields. It accepts only five
                            // rows.
                            num = this.addressS208B1P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS208B2P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS208B3P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS208B4P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            // Row 4 is the last matched row on style 208, page 3. Rows 5 and 6
                            // give 0 here.
                            num = this.addressS208B5P4T1;
                        }
                    }
                } else if (this.CurrentPanleStyle == 209) {
                    // Style 209 has four pages: pages 0 to 2 have rows 0 to 6, page 3 has rows 0
                    // to 4.
                    if (this.cbPage.SelectedIndex == 0) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 209, page 0, row 0 reads addressS209B1P1T1.
                            num = this.addressS209B1P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS209B2P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS209B3P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS209B4P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS209B5P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS209B6P1T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 209, page 0.
                            num = this.addressS209B7P1T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 1) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 209, page 1 reads the P2 fields from row 0.
                            num = this.addressS209B1P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS209B2P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS209B3P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS209B4P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS209B5P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS209B6P2T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 209, page 1.
                            num = this.addressS209B7P2T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 2) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 209, page index 2 reads the P3 fields.
                            num = this.addressS209B1P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS209B2P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS209B3P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS209B4P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            num = this.addressS209B5P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 5) {
                            num = this.addressS209B6P3T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 6) {
                            // Row 6 is the last matched row on style 209, page 2.
                            num = this.addressS209B7P3T1;
                        }
                    } else if (this.cbPage.SelectedIndex == 3) {
                        if (this.dgvLightKeys.CurrentRow.Index == 0) {
                            // Style 209, page index 3 reads the P4 fields.
                            num = this.addressS209B1P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 1) {
                            num = this.addressS209B2P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 2) {
                            num = this.addressS209B3P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 3) {
                            num = this.addressS209B4P4T1;
                        } else if (this.dgvLightKeys.CurrentRow.Index == 4) {
                            // Row 4 is the last matched row on style 209, page 3. This is the
                            // final assignment in the chain; any style above 209 leaves num at 0.
                            num = this.addressS209B5P4T1;
                        }
                    }
                }
                // The image is turned into bytes only after the address search. That conversion
                // runs even when num is 0, but its result is used only when both the bytes and the
                // address are present.
                byte[] array = this.ImageToBytes(image);
                // Nothing is queued unless the conversion returned bytes and a branch above
                // produced a non-zero address. In every other case the picture box still shows the
                // new image, but ListPicData is unchanged.
                if (array != null && num != 0L) {
                    // ListPicData keeps at most one entry per address, so an old entry for this
                    // button is removed before the new one is added. The search stops at the first
                    // match, so only one old entry is ever removed.
                    for (int i = 0; i < this.ListPicData.Count; i++) {
                        // array2 refers to the stored array itself, not a copy. The decoding below
                        // indexes positions 0 to 3, so an entry shorter than four bytes would
                        // throw into the catch.
                        byte[] array2 = this.ListPicData[i];
                        // The first four bytes of each entry hold its address, most significant
                        // byte first. For example, bytes 00 1A 2B 3C decode as 0x1A*65536 +
                        // 0x2B*256 + 0x3C = 1715004 = 0x1A2B3C.
                        long num2 = array2[0] * 256 * 256 * 256 + array2[1] * 256 * 256 + array2[2] * 256 + array2[3];
                        // Only an exact match removes an entry. For example, with num 0x1A2B3C, an
                        // entry whose header decodes to 0x1A2B3D stays in the list.
                        if (num == num2) {
                            // Removing inside the loop is fine only because the loop exits right
                            // after. Without the break, the next index would skip an element.
                            this.ListPicData.RemoveAt(i);
                            // After the break, i is not used again. The new entry is appended at
                            // the end of the list, not put back into the slot that was just freed.
                            break;
                        }
                    }
                    // Entry layout: 4 address bytes, then the image bytes unchanged from offset 4.
                    // A 1000-byte image gives a 1004-byte entry.
                    byte[] array3 = new byte[array.Length + 4];
                    // The new array starts zero-filled. Offsets 0 to 3 are filled from the address
                    // just below, and the image bytes occupy offsets 4 to array.Length + 3.
                    System.Array.Copy(array, 0, array3, 4, array.Length);
                    // The address becomes uppercase hex ("X2" gives at least two digits). It is
                    // then padded to 8 digits so the four two-character slices below always exist.
                    // For example, 0x1A2B3C gives "1A2B3C", then "001A2B3C", then bytes 00 1A 2B
                    // 3C.
                    string text2 = num.ToString("X2");
                    // The four slices below read characters 0 to 7, so the padded string needs at
                    // least eight characters.
                    text2 = GlobalClass.AddLeftZero(text2, 8);
                    // Each pair of hex digits becomes one header byte, big-endian, matching the
                    // decoding in the search loop above. The two must stay in the same byte order,
                    // or replacement stops finding the old entry.
                    array3[0] = System.Convert.ToByte(text2.Substring(0, 2), 16);
                    // The second pair of digits gives the second header byte. For "001A2B3C" this
                    // is "1A", which becomes 0x1A.
                    array3[1] = System.Convert.ToByte(text2.Substring(2, 2), 16);
                    // The third pair gives the third header byte. For "001A2B3C" this is "2B",
                    // which becomes 0x2B.
                    array3[2] = System.Convert.ToByte(text2.Substring(4, 2), 16);
                    // The fourth pair gives the lowest header byte. For "001A2B3C" this is "3C",
                    // which becomes 0x3C, so the header reads back as 0x1A2B3C in the search loop.
                    array3[3] = System.Convert.ToByte(text2.Substring(6, 2), 16);
                    // The new entry always goes at the end, so re-picking an icon moves that
                    // button's data behind all the others in the list.
                    this.ListPicData.Add(array3);
                }
            } catch (System.Exception ex) {
                // Every failure lands here: unreadable file, missing current row, wrong sender
                // type, or a conversion error. It is only written to debug output. The user sees
                // no message, and whatever ran before the failure, such as the preview image,
                // stays as it is.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }
    }
}
