// The page's own script in headless Chromium against the running site (./run.sh test starts it).
const test = require('node:test');
const assert = require('node:assert');
const { chromium } = require('playwright-core');

const id = (name) => '#ctl00_MainContent_' + name;

async function leave(page, box, text) {
    await page.check(id('chkhigheroff'));
    await page.waitForSelector(id(box) + ':enabled');
    await page.fill(id(box), text);
    await page.focus(id('ddlhr'));
}

async function open() {
    const browser = await chromium.launch({
        executablePath: '/usr/bin/chromium',
        args: ['--no-sandbox', '--disable-gpu', '--disable-background-networking', '--disable-component-update', '--disable-sync', '--no-first-run'],
    });
    const page = await browser.newPage();
    await page.goto('http://127.0.0.1:8088/SMS_ManagerSettings.aspx');
    return { browser, page };
}

test('a type change shows the check-box lists of its nested update panels', async () => {
    const { browser, page } = await open();
    try {
        const errors = [];
        page.on('pageerror', (e) => errors.push(e.message));
        await page.selectOption(id('ddltype'), '6');
        await page.waitForSelector(id('txthosname'));
        await page.selectOption(id('ddltype'), '8');
        await page.waitForSelector(id('txtdevname'));
        assert.deepStrictEqual(errors, []);
    } finally {
        await browser.close();
    }
});

test('leaving the mobile and email boxes keeps the valid entries and names the invalid ones', async () => {
    const { browser, page } = await open();
    try {
        await leave(page, 'txtmobilno', '9876543210,12345');
        assert.strictEqual(await page.inputValue(id('txtmobilno')), '9876543210');
        assert.match(await page.textContent('.errorsms'), /12345/);
        await page.focus(id('txtmobilno'));
        assert.strictEqual(await page.textContent('.errorsms'), '');

        await page.selectOption(id('ddltype'), '1');
        await page.waitForSelector(id('chkgrphos'));
        await leave(page, 'txtmobilno', '98765,9123456780');
        assert.strictEqual(await page.inputValue(id('txtmobilno')), '9123456780');
        assert.match(await page.textContent('.errorsms'), /98765/);

        await page.check(id('rdb_Mail'));
        await page.waitForSelector(id('ddltype1'));
        await leave(page, 'txtsendmail', 'office@college.edu,wrong');
        assert.strictEqual(await page.inputValue(id('txtsendmail')), 'office@college.edu');
        assert.match(await page.textContent('.errormail'), /wrong/);
        await page.focus(id('txtsendmail'));
        assert.strictEqual(await page.textContent('.errormail'), '');
    } finally {
        await browser.close();
    }
});
