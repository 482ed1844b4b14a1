/*
 * Holds one complete HTML page as a fixed string and hands it out through a single accessor. The
 * page is a dark full-viewport layout with a filter bar at the top (two drop-down lists and a
 * search box) and a scrolling area below it that holds four identical item cards. Each card shows
 * a title, a subtitle, pixel dimensions, a file name, an image, a download button, two horizontal
 * bars and two values. Nothing is computed or substituted: GetHTML returns the literal exactly as
 * written. Any change to the page means editing the string itself.
 */
namespace LanraTo.Storage
{
    /// <summary>
    /// Static holder with no instance state; its only data is the page string, which is set once by
    /// the static field initializer and then read through GetHTML.
    /// </summary>
    public static class GraphicResourcesHTML
    {
        /// <summary>
        /// Verbatim literal, so every double quote inside the markup is written as two, and a
        /// single quote ends the string early and breaks the build. The filter bar is 35px tall and
        /// the content area uses calc(100vh - 35px), so together they fill the viewport: on a
        /// 900px-high window the content area is 865px. In each card, the 70px, 109px and 50px
        /// sections add up to 229px, which fits inside the 235px box. The four cards are separate
        /// copies, so a change meant for all cards has to be made four times.
        /// </summary>
        private static string html = @"<html data-bs-theme=""light"" lang=""en"" style=""width: 100vw;height: 100vh;background: var(--bs-body-color);"">

<head>
    <meta charset=""utf-8"" />
    <meta name=""viewport"" content=""width=device-width, initial-scale=1.0, shrink-to-fit=no"" />
    <title>TellaLix Object Store</title>
    <meta name=""description"" content=""LanraTo 1.0.1"" />
    <meta property=""og:image"" content=""XUEICON.png"" />
</head>

<body style=""width: 100vw;height: 100vh;min-width: auto;min-height: auto;background: #141414;"">
    <div class=""container"" style=""width: 100%;height: 100%;margin: 0px;padding: 0px;max-width: none;background: #222222;"">
        <div class=""row"" style=""margin: 0px;width: 100%;background: #222222;"">
            <div class=""col"" style=""width: 100%;padding: 0px;background: #222222;"">
                <div class=""d-flex d-sm-flex justify-content-start align-items-center justify-content-sm-start align-items-sm-center"" style=""width: 100%;height: 35px;border: 1px solid #828282;padding-left: 12px;""><label class=""form-label d-flex d-sm-flex justify-content-start align-items-center justify-content-sm-center align-items-sm-center"" style=""margin: 0px;height: 100%;width: 50px;color: var(--bs-body-bg);font-size: 12px;"">Filters</label><select id=""targetPlatformsSelect"" class=""border-0 shadow-none focus-ring"" style=""width: 140px;height: 50%;color: var(--bs-body-bg);font-size: 12px;background: #181b1e;border-left-style: none;border-radius: 6px;padding-left: 3px;"">
                        <option value=""All"" selected>All</option>
                        <option value=""2D"">2D</option>
                        <option value=""3D"">3D</option>
                    </select><select id=""targetPlatformsSelect-1"" class=""border-0 shadow-none focus-ring"" style=""width: 140px;height: 50%;color: var(--bs-body-bg);font-size: 12px;background: #181b1e;border-left-style: none;border-radius: 6px;padding-left: 3px;margin-left: 6px;"">
                        <option value=""All"" selected>All</option>
                        <optgroup label=""System SCADA"">
                            <option value=""macoS"">MacOS</option>
                        </optgroup>
                        <optgroup label=""System HMI"">
                            <option value=""windows"">Windows</option>
                        </optgroup>
                    </select><input class=""shadow-none focus-ring"" type=""text"" style=""width: 200px;height: 50%;padding: 0px;padding-left: 5px;background: #181b1e;border-style: none;border-radius: 6px;margin-left: 6px;font-size: 12px;color: var(--bs-body-bg);padding-right: 5px;"" placeholder=""Search"" /></div>
                <div style=""width: 100%;height: calc(100vh - 35px);border: 1px solid #828282;background: #222222;"">
                    <div style=""width: 100%;height: 100%;background: #222222;"">
                        <div style=""width: 100%;height: 100%;background: #222222;"">
                            <section style=""color: rgb(113,113,113);padding: 30px;width: 100%;padding-right: 0px;padding-left: 0px;height: 100%;padding-top: 0px;padding-bottom: 0px;background: #222222;"">
                                <div class=""container scstyle-10 sc-overflow"" style=""max-width: none;width: 100%;max-height: none;height: 100%;background: #222222;"">
                                    <article style=""width: 100%;height: 100%;padding-top: 0px;padding-bottom: 0px;background: #222222;"">
                                        <div class=""row d-xl-flex justify-content-xl-start align-items-xl-start"">
                                            <div class=""col-md-5 col-lg-4"" style=""margin-top: 21px;padding: 0px;width: 306.462px;height: 240px;"">
                                                <div style=""width: 300px;height: 235px;background: #222222;border: 1px solid #828282;"">
                                                    <div style=""width: 100%;height: 100%;background: url('XUEICON2semi.png') center / cover no-repeat;transform: translate(0px);"">
                                                        <div class=""row"" style=""margin: 0px;"">
                                                            <div class=""col-xl-12"" style=""padding: 0px;"">
                                                                <div style=""width: 100%;height: 70px;"">
                                                                    <div class=""row"" style=""width: 100%;height: 100%;margin: 0px;"">
                                                                        <div class=""col"" style=""padding: 0px;""><label class=""form-label"" style=""padding: 0px;width: 100%;margin: 0px;color: var(--bs-body-bg);padding-left: 5px;font-size: 18px;"">Valve</label><label class=""form-label"" style=""padding: 0px;width: 100%;margin: 0px;color: var(--bs-body-bg);font-size: 12px;padding-left: 5px;"">SCADA/HMI</label></div>
                                                                        <div class=""col"" style=""padding: 0px;color: var(--bs-body-bg);font-size: 12px;""><label class=""form-label d-sm-flex justify-content-sm-end"" style=""width: 100%;padding: 0px;margin: 0px;padding-right: 5px;"">Width: 80px</label><label class=""form-label d-sm-flex justify-content-sm-end"" style=""width: 100%;padding: 0px;margin: 0px;padding-right: 5px;"">Height: 80px</label><label class=""form-label d-sm-flex justify-content-sm-end"" style=""width: 100%;padding: 0px;margin: 0px;padding-right: 5px;"">valve_scada_.png</label></div>
                                                                    </div>
                                                                </div>
                                                            </div>
                                                            <div class=""col-xl-12"" style=""padding: 0px;"">
                                                                <div class=""d-sm-flex justify-content-sm-center align-items-sm-center"" style=""width: 100%;height: 109px;"">
                                                                    <div class=""row"" style=""width: 100%;margin: 0px;"">
                                                                        <div class=""col d-sm-flex justify-content-sm-start align-items-sm-center"" style=""padding: 0px;margin-left: 0px;""><img src=""valvula.png"" width=""50"" height=""50"" style=""width: 80px;height: 80px;margin-left: 9px;"" /></div>
                                                                        <div class=""col d-sm-flex justify-content-sm-center align-items-sm-center"" style=""padding: 0px;""><button class=""btn btn-primary btn-sm shadow-none focus-ring"" type=""button"" style=""border-style: none;border-radius: 13px;font-size: 12px;width: 120px;"">16 Downloads</button></div>
                                                                    </div>
                                                                </div>
                                                            </div>
                                                            <div class=""col-sm-12"" style=""padding: 0px;"">
                                                                <div style=""width: 100%;height: 50px;"">
                                                                    <div class=""row"" style=""width: 100%;margin: 0px;"">
                                                                        <div class=""col"" style=""padding: 0px;"">
                                                                            <div style=""width: 100%;height: 50px;"">
                                                                                <div class=""row"" style=""margin: 0px;width: 100%;"">
                                                                                    <div class=""col-sm-12"" style=""padding: 0px;height: 25px;""><label class=""col-form-label d-sm-flex justify-content-sm-start align-items-sm-center"" style=""width: 100%;height: 25px;padding: 0px;font-size: 12px;color: var(--bs-body-bg);padding-left: 5px;"">Weight</label></div>
                                                                                    <div class=""col-sm-12"" style=""padding: 0px;height: 25px;""><label class=""col-form-label"" style=""width: 100%;height: 25px;padding: 0px;padding-left: 5px;font-size: 12px;color: var(--bs-body-bg);"">Price</label></div>
                                                                                </div>
                                                                            </div>
                                                                        </div>
                                                                        <div class=""col"" style=""padding: 0px;"">
                                                                            <div style=""width: 100%;height: 50px;"">
                                                                                <div class=""row"" style=""margin: 0px;width: 100%;"">
                                                                                    <div class=""col-sm-12 d-flex d-sm-flex justify-content-center align-items-center justify-content-sm-center align-items-sm-center"" style=""padding: 0px;height: 25px;"">
                                                                                        <div class=""d-sm-flex justify-content-sm-start align-items-sm-center"" style=""width: 90%;height: 15px;border: 1px solid #828282;border-radius: 3px;"">
                                                                                            <div style=""width: 50%;height: 100%;background: #828282;""></div>
                                                                                        </div>
                                                                                    </div>
                                                                                    <div class=""col-sm-12 d-flex d-md-flex d-lg-flex justify-content-center align-items-center justify-content-md-center align-items-md-center justify-content-lg-center align-items-lg-center"" style=""padding: 0px;height: 25px;"">
                                                                                        <div class=""d-sm-flex justify-content-sm-start align-items-sm-center"" style=""width: 90%;height: 15px;border: 1px solid #828282;border-radius: 3px;"">
                                                                                            <div style=""width: 1%;height: 100%;background: #828282;""></div>
                                                                                        </div>
                                                                                    </div>
                                                                                </div>
                                                                            </div>
                                                                        </div>
                                                                        <div class=""col"" style=""padding: 0px;"">
                                                                            <div style=""width: 100%;height: 50px;"">
                                                                                <div class=""row"" style=""margin: 0px;width: 100%;"">
                                                                                    <div class=""col-sm-12"" style=""padding: 0px;""><label class=""col-form-label d-sm-flex justify-content-sm-end align-items-sm-center"" style=""width: 100%;height: 25px;padding: 0px;font-size: 12px;padding-right: 5px;""><span style=""color: rgb(255, 255, 255);"">200 kilobytes</span></label></div>
                                                                                    <div class=""col-sm-12"" style=""padding: 0px;""><label class=""col-form-label d-sm-flex justify-content-sm-end align-items-sm-center"" style=""width: 100%;height: 25px;padding: 0px;font-size: 12px;padding-right: 5px;""><span style=""color: rgb(255, 255, 255);"">USD $0.00 </span></label></div>
                                                                                </div>
                                                                            </div>
                                                                        </div>
                                                                    </div>
                                                                </div>
                                                            </div>
                                                        </div>
                                                    </div>
                                                </div>
                                            </div>
                                            <div class=""col-md-5 col-lg-4"" style=""margin-top: 21px;padding: 0px;width: 306.462px;height: 240px;"">
                                                <div style=""width: 300px;height: 235px;background: #222222;border: 1px solid #828282;"">
                                                    <div style=""width: 100%;height: 100%;background: url('XUEICON2semi.png') center / cover no-repeat;transform: translate(0px);"">
                                                        <div class=""row"" style=""margin: 0px;"">
                                                            <div class=""col-xl-12"" style=""padding: 0px;"">
                                                                <div style=""width: 100%;height: 70px;"">
                                                                    <div class=""row"" style=""width: 100%;height: 100%;margin: 0px;"">
                                                                        <div class=""col"" style=""padding: 0px;""><label class=""form-label"" style=""padding: 0px;width: 100%;margin: 0px;color: var(--bs-body-bg);padding-left: 5px;font-size: 18px;"">Valve</label><label class=""form-label"" style=""padding: 0px;width: 100%;margin: 0px;color: var(--bs-body-bg);font-size: 12px;padding-left: 5px;"">SCADA/HMI</label></div>
                                                                        <div class=""col"" style=""padding: 0px;color: var(--bs-body-bg);font-size: 12px;""><label class=""form-label d-sm-flex justify-content-sm-end"" style=""width: 100%;padding: 0px;margin: 0px;padding-right: 5px;"">Width: 80px</label><label class=""form-label d-sm-flex justify-content-sm-end"" style=""width: 100%;padding: 0px;margin: 0px;padding-right: 5px;"">Height: 80px</label><label class=""form-label d-sm-flex justify-content-sm-end"" style=""width: 100%;padding: 0px;margin: 0px;padding-right: 5px;"">valve_scada_.png</label></div>
                                                                    </div>
                                                                </div>
                                                            </div>
                                                            <div class=""col-xl-12"" style=""padding: 0px;"">
                                                                <div class=""d-sm-flex justify-content-sm-center align-items-sm-center"" style=""width: 100%;height: 109px;"">
                                                                    <div class=""row"" style=""width: 100%;margin: 0px;"">
                                                                        <div class=""col d-sm-flex justify-content-sm-start align-items-sm-center"" style=""padding: 0px;margin-left: 0px;""><img src=""valvula.png"" width=""50"" height=""50"" style=""width: 80px;height: 80px;margin-left: 9px;"" /></div>
                                                                        <div class=""col d-sm-flex justify-content-sm-center align-items-sm-center"" style=""padding: 0px;""><button class=""btn btn-primary btn-sm shadow-none focus-ring"" type=""button"" style=""border-style: none;border-radius: 13px;font-size: 12px;width: 120px;"">16 Downloads</button></div>
                                                                    </div>
                                                                </div>
                                                            </div>
                                                            <div class=""col-sm-12"" style=""padding: 0px;"">
                                                                <div style=""width: 100%;height: 50px;"">
                                                                    <div class=""row"" style=""width: 100%;margin: 0px;"">
                                                                        <div class=""col"" style=""padding: 0px;"">
                                                                            <div style=""width: 100%;height: 50px;"">
                                                                                <div class=""row"" style=""margin: 0px;width: 100%;"">
                                                                                    <div class=""col-sm-12"" style=""padding: 0px;height: 25px;""><label class=""col-form-label d-sm-flex justify-content-sm-start align-items-sm-center"" style=""width: 100%;height: 25px;padding: 0px;font-size: 12px;color: var(--bs-body-bg);padding-left: 5px;"">Weight</label></div>
                                                                                    <div class=""col-sm-12"" style=""padding: 0px;height: 25px;""><label class=""col-form-label"" style=""width: 100%;height: 25px;padding: 0px;padding-left: 5px;font-size: 12px;color: var(--bs-body-bg);"">Price</label></div>
                                                                                </div>
                                                                            </div>
                                                                        </div>
                                                                        <div class=""col"" style=""padding: 0px;"">
                                                                            <div style=""width: 100%;height: 50px;"">
                                                                                <div class=""row"" style=""margin: 0px;width: 100%;"">
                                                                                    <div class=""col-sm-12 d-flex d-sm-flex justify-content-center align-items-center justify-content-sm-center align-items-sm-center"" style=""padding: 0px;height: 25px;"">
                                                                                        <div class=""d-sm-flex justify-content-sm-start align-items-sm-center"" style=""width: 90%;height: 15px;border: 1px solid #828282;border-radius: 3px;"">
                                                                                            <div style=""width: 50%;height: 100%;background: #828282;""></div>
                                                                                        </div>
                                                                                    </div>
                                                                                    <div class=""col-sm-12 d-flex d-md-flex d-lg-flex justify-content-center align-items-center justify-content-md-center align-items-md-center justify-content-lg-center align-items-lg-center"" style=""padding: 0px;height: 25px;"">
                                                                                        <div class=""d-sm-flex justify-content-sm-start align-items-sm-center"" style=""width: 90%;height: 15px;border: 1px solid #828282;border-radius: 3px;"">
                                                                                            <div style=""width: 1%;height: 100%;background: #828282;""></div>
                                                                                        </div>
                                                                                    </div>
                                                                                </div>
                                                                            </div>
                                                                        </div>
                                                                        <div class=""col"" style=""padding: 0px;"">
                                                                            <div style=""width: 100%;height: 50px;"">
                                                                                <div class=""row"" style=""margin: 0px;width: 100%;"">
                                                                                    <div class=""col-sm-12"" style=""padding: 0px;""><label class=""col-form-label d-sm-flex justify-content-sm-end align-items-sm-center"" style=""width: 100%;height: 25px;padding: 0px;font-size: 12px;padding-right: 5px;""><span style=""color: rgb(255, 255, 255);"">200 kilobytes</span></label></div>
                                                                                    <div class=""col-sm-12"" style=""padding: 0px;""><label class=""col-form-label d-sm-flex justify-content-sm-end align-items-sm-center"" style=""width: 100%;height: 25px;padding: 0px;font-size: 12px;padding-right: 5px;""><span style=""color: rgb(255, 255, 255);"">USD $0.00 </span></label></div>
                                                                                </div>
                                                                            </div>
                                                                        </div>
                                                                    </div>
                                                                </div>
                                                            </div>
                                                        </div>
                                                    </div>
                                                </div>
                                            </div>
                                            <div class=""col-md-5 col-lg-4"" style=""margin-top: 21px;padding: 0px;width: 306.462px;height: 240px;"">
                                                <div style=""width: 300px;height: 235px;background: #222222;border: 1px solid #828282;"">
                                                    <div style=""width: 100%;height: 100%;background: url('XUEICON2semi.png') center / cover no-repeat;transform: translate(0px);"">
                                                        <div class=""row"" style=""margin: 0px;"">
                                                            <div class=""col-xl-12"" style=""padding: 0px;"">
                                                                <div style=""width: 100%;height: 70px;"">
                                                                    <div class=""row"" style=""width: 100%;height: 100%;margin: 0px;"">
                                                                        <div class=""col"" style=""padding: 0px;""><label class=""form-label"" style=""padding: 0px;width: 100%;margin: 0px;color: var(--bs-body-bg);padding-left: 5px;font-size: 18px;"">Valve</label><label class=""form-label"" style=""padding: 0px;width: 100%;margin: 0px;color: var(--bs-body-bg);font-size: 12px;padding-left: 5px;"">SCADA/HMI</label></div>
                                                                        <div class=""col"" style=""padding: 0px;color: var(--bs-body-bg);font-size: 12px;""><label class=""form-label d-sm-flex justify-content-sm-end"" style=""width: 100%;padding: 0px;margin: 0px;padding-right: 5px;"">Width: 80px</label><label class=""form-label d-sm-flex justify-content-sm-end"" style=""width: 100%;padding: 0px;margin: 0px;padding-right: 5px;"">Height: 80px</label><label class=""form-label d-sm-flex justify-content-sm-end"" style=""width: 100%;padding: 0px;margin: 0px;padding-right: 5px;"">valve_scada_.png</label></div>
                                                                    </div>
                                                                </div>
                                                            </div>
                                                            <div class=""col-xl-12"" style=""padding: 0px;"">
                                                                <div class=""d-sm-flex justify-content-sm-center align-items-sm-center"" style=""width: 100%;height: 109px;"">
                                                                    <div class=""row"" style=""width: 100%;margin: 0px;"">
                                                                        <div class=""col d-sm-flex justify-content-sm-start align-items-sm-center"" style=""padding: 0px;margin-left: 0px;""><img src=""valvula.png"" width=""50"" height=""50"" style=""width: 80px;height: 80px;margin-left: 9px;"" /></div>
                                                                        <div class=""col d-sm-flex justify-content-sm-center align-items-sm-center"" style=""padding: 0px;""><button class=""btn btn-primary btn-sm shadow-none focus-ring"" type=""button"" style=""border-style: none;border-radius: 13px;font-size: 12px;width: 120px;"">16 Downloads</button></div>
                                                                    </div>
                                                                </div>
                                                            </div>
                                                            <div class=""col-sm-12"" style=""padding: 0px;"">
                                                                <div style=""width: 100%;height: 50px;"">
                                                                    <div class=""row"" style=""width: 100%;margin: 0px;"">
                                                                        <div class=""col"" style=""padding: 0px;"">
                                                                            <div style=""width: 100%;height: 50px;"">
                                                                                <div class=""row"" style=""margin: 0px;width: 100%;"">
                                                                                    <div class=""col-sm-12"" style=""padding: 0px;height: 25px;""><label class=""col-form-label d-sm-flex justify-content-sm-start align-items-sm-center"" style=""width: 100%;height: 25px;padding: 0px;font-size: 12px;color: var(--bs-body-bg);padding-left: 5px;"">Weight</label></div>
                                                                                    <div class=""col-sm-12"" style=""padding: 0px;height: 25px;""><label class=""col-form-label"" style=""width: 100%;height: 25px;padding: 0px;padding-left: 5px;font-size: 12px;color: var(--bs-body-bg);"">Price</label></div>
                                                                                </div>
                                                                            </div>
                                                                        </div>
                                                                        <div class=""col"" style=""padding: 0px;"">
                                                                            <div style=""width: 100%;height: 50px;"">
                                                                                <div class=""row"" style=""margin: 0px;width: 100%;"">
                                                                                    <div class=""col-sm-12 d-flex d-sm-flex justify-content-center align-items-center justify-content-sm-center align-items-sm-center"" style=""padding: 0px;height: 25px;"">
                                                                                        <div class=""d-sm-flex justify-content-sm-start align-items-sm-center"" style=""width: 90%;height: 15px;border: 1px solid #828282;border-radius: 3px;"">
                                                                                            <div style=""width: 50%;height: 100%;background: #828282;""></div>
                                                                                        </div>
                                                                                    </div>
                                                                                    <div class=""col-sm-12 d-flex d-md-flex d-lg-flex justify-content-center align-items-center justify-content-md-center align-items-md-center justify-content-lg-center align-items-lg-center"" style=""padding: 0px;height: 25px;"">
                                                                                        <div class=""d-sm-flex justify-content-sm-start align-items-sm-center"" style=""width: 90%;height: 15px;border: 1px solid #828282;border-radius: 3px;"">
                                                                                            <div style=""width: 1%;height: 100%;background: #828282;""></div>
                                                                                        </div>
                                                                                    </div>
                                                                                </div>
                                                                            </div>
                                                                        </div>
                                                                        <div class=""col"" style=""padding: 0px;"">
                                                                            <div style=""width: 100%;height: 50px;"">
                                                                                <div class=""row"" style=""margin: 0px;width: 100%;"">
                                                                                    <div class=""col-sm-12"" style=""padding: 0px;""><label class=""col-form-label d-sm-flex justify-content-sm-end align-items-sm-center"" style=""width: 100%;height: 25px;padding: 0px;font-size: 12px;padding-right: 5px;""><span style=""color: rgb(255, 255, 255);"">200 kilobytes</span></label></div>
                                                                                    <div class=""col-sm-12"" style=""padding: 0px;""><label class=""col-form-label d-sm-flex justify-content-sm-end align-items-sm-center"" style=""width: 100%;height: 25px;padding: 0px;font-size: 12px;padding-right: 5px;""><span style=""color: rgb(255, 255, 255);"">USD $0.00 </span></label></div>
                                                                                </div>
                                                                            </div>
                                                                        </div>
                                                                    </div>
                                                                </div>
                                                            </div>
                                                        </div>
                                                    </div>
                                                </div>
                                            </div>
                                            <div class=""col-md-5 col-lg-4"" style=""margin-top: 21px;padding: 0px;width: 306.462px;height: 240px;"">
                                                <div style=""width: 300px;height: 235px;background: #222222;border: 1px solid #828282;"">
                                                    <div style=""width: 100%;height: 100%;background: url('XUEICON2semi.png') center / cover no-repeat;transform: translate(0px);"">
                                                        <div class=""row"" style=""margin: 0px;"">
                                                            <div class=""col-xl-12"" style=""padding: 0px;"">
                                                                <div style=""width: 100%;height: 70px;"">
                                                                    <div class=""row"" style=""width: 100%;height: 100%;margin: 0px;"">
                                                                        <div class=""col"" style=""padding: 0px;""><label class=""form-label"" style=""padding: 0px;width: 100%;margin: 0px;color: var(--bs-body-bg);padding-left: 5px;font-size: 18px;"">Valve</label><label class=""form-label"" style=""padding: 0px;width: 100%;margin: 0px;color: var(--bs-body-bg);font-size: 12px;padding-left: 5px;"">SCADA/HMI</label></div>
                                                                        <div class=""col"" style=""padding: 0px;color: var(--bs-body-bg);font-size: 12px;""><label class=""form-label d-sm-flex justify-content-sm-end"" style=""width: 100%;padding: 0px;margin: 0px;padding-right: 5px;"">Width: 80px</label><label class=""form-label d-sm-flex justify-content-sm-end"" style=""width: 100%;padding: 0px;margin: 0px;padding-right: 5px;"">Height: 80px</label><label class=""form-label d-sm-flex justify-content-sm-end"" style=""width: 100%;padding: 0px;margin: 0px;padding-right: 5px;"">valve_scada_.png</label></div>
                                                                    </div>
                                                                </div>
                                                            </div>
                                                            <div class=""col-xl-12"" style=""padding: 0px;"">
                                                                <div class=""d-sm-flex justify-content-sm-center align-items-sm-center"" style=""width: 100%;height: 109px;"">
                                                                    <div class=""row"" style=""width: 100%;margin: 0px;"">
                                                                        <div class=""col d-sm-flex justify-content-sm-start align-items-sm-center"" style=""padding: 0px;margin-left: 0px;""><img src=""valvula.png"" width=""50"" height=""50"" style=""width: 80px;height: 80px;margin-left: 9px;"" /></div>
                                                                        <div class=""col d-sm-flex justify-content-sm-center align-items-sm-center"" style=""padding: 0px;""><button class=""btn btn-primary btn-sm shadow-none focus-ring"" type=""button"" style=""border-style: none;border-radius: 13px;font-size: 12px;width: 120px;"">16 Downloads</button></div>
                                                                    </div>
                                                                </div>
                                                            </div>
                                                            <div class=""col-sm-12"" style=""padding: 0px;"">
                                                                <div style=""width: 100%;height: 50px;"">
                                                                    <div class=""row"" style=""width: 100%;margin: 0px;"">
                                                                        <div class=""col"" style=""padding: 0px;"">
                                                                            <div style=""width: 100%;height: 50px;"">
                                                                                <div class=""row"" style=""margin: 0px;width: 100%;"">
                                                                                    <div class=""col-sm-12"" style=""padding: 0px;height: 25px;""><label class=""col-form-label d-sm-flex justify-content-sm-start align-items-sm-center"" style=""width: 100%;height: 25px;padding: 0px;font-size: 12px;color: var(--bs-body-bg);padding-left: 5px;"">Weight</label></div>
                                                                                    <div class=""col-sm-12"" style=""padding: 0px;height: 25px;""><label class=""col-form-label"" style=""width: 100%;height: 25px;padding: 0px;padding-left: 5px;font-size: 12px;color: var(--bs-body-bg);"">Price</label></div>
                                                                                </div>
                                                                            </div>
                                                                        </div>
                                                                        <div class=""col"" style=""padding: 0px;"">
                                                                            <div style=""width: 100%;height: 50px;"">
                                                                                <div class=""row"" style=""margin: 0px;width: 100%;"">
                                                                                    <div class=""col-sm-12 d-flex d-sm-flex justify-content-center align-items-center justify-content-sm-center align-items-sm-center"" style=""padding: 0px;height: 25px;"">
                                                                                        <div class=""d-sm-flex justify-content-sm-start align-items-sm-center"" style=""width: 90%;height: 15px;border: 1px solid #828282;border-radius: 3px;"">
                                                                                            <div style=""width: 50%;height: 100%;background: #828282;""></div>
                                                                                        </div>
                                                                                    </div>
                                                                                    <div class=""col-sm-12 d-flex d-md-flex d-lg-flex justify-content-center align-items-center justify-content-md-center align-items-md-center justify-content-lg-center align-items-lg-center"" style=""padding: 0px;height: 25px;"">
                                                                                        <div class=""d-sm-flex justify-content-sm-start align-items-sm-center"" style=""width: 90%;height: 15px;border: 1px solid #828282;border-radius: 3px;"">
                                                                                            <div style=""width: 1%;height: 100%;background: #828282;""></div>
                                                                                        </div>
                                                                                    </div>
                                                                                </div>
                                                                            </div>
                                                                        </div>
                                                                        <div class=""col"" style=""padding: 0px;"">
                                                                            <div style=""width: 100%;height: 50px;"">
                                                                                <div class=""row"" style=""margin: 0px;width: 100%;"">
                                                                                    <div class=""col-sm-12"" style=""padding: 0px;""><label class=""col-form-label d-sm-flex justify-content-sm-end align-items-sm-center"" style=""width: 100%;height: 25px;padding: 0px;font-size: 12px;padding-right: 5px;""><span style=""color: rgb(255, 255, 255);"">200 kilobytes</span></label></div>
                                                                                    <div class=""col-sm-12"" style=""padding: 0px;""><label class=""col-form-label d-sm-flex justify-content-sm-end align-items-sm-center"" style=""width: 100%;height: 25px;padding: 0px;font-size: 12px;padding-right: 5px;""><span style=""color: rgb(255, 255, 255);"">USD $0.00 </span></label></div>
                                                                                </div>
                                                                            </div>
                                                                        </div>
                                                                    </div>
                                                                </div>
                                                            </div>
                                                        </div>
                                                    </div>
                                                </div>
                                            </div>
                                        </div>
                                    </article>
                                </div>
                            </section>
                        </div>
                    </div>
                </div>
            </div>
        </div>
    </div>
</body>

</html>";

        /// <summary>
        /// Returns the stored page with no parameters, no formatting and no side effects, so every
        /// call yields the same text.
        /// </summary>
        public static string GetHTML()
        {
            // The field is never reassigned anywhere in the class, so this returns the same string
            // reference on every call, and because .NET strings are immutable a caller cannot
            // change the stored page through it.
            return html;
        }
    }
}
