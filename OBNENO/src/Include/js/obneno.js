// Sets the operation that a ToolBox item names and posts the form that holds the ToolBox.
function ToolBoxSubmit(name) {
    var operation = document.getElementById('operation');
    operation.value = name;
    operation.form.submit();
}

// Replaces the drop-down inside the element boxId with the one that an /Ajax action builds.
function loadDropDown(url, boxId) {
    var request = new XMLHttpRequest();
    request.onreadystatechange = function () {
        if (request.readyState == 4 && request.status == 200)
            document.getElementById(boxId).innerHTML = request.responseText;
    };
    request.open('GET', url, true);
    request.send();
}

function selectedValue(id) {
    var select = document.getElementById(id);
    return select ? select.value : 0;
}

// The onchange functions of the candidate forms' drop-downs.
function electionChanged() {
    loadDropDown(ajaxUrl + 'getCandidateTypeOfElectionDropDown?name=candidateType&electionID=' + selectedValue('electionID'), 'candidateTypeBox');
}

function cityChanged() {
    loadDropDown(ajaxUrl + 'getDistrictOptionList?name=districtID&onchange=districtChanged&cityID=' + selectedValue('cityID'), 'districtBox');
}

function districtChanged() {
    loadDropDown(ajaxUrl + 'getTownOptionList?name=townID&onchange=townChanged&districtID=' + selectedValue('districtID'), 'townBox');
    loadDropDown(ajaxUrl + 'getMahalleOfDistrictOptionList?name=mahalleID&districtID=' + selectedValue('districtID'), 'mahalleBox');
}

function townChanged() {
    loadDropDown(ajaxUrl + 'getMahalleOfTownOptionList?name=mahalleID&townID=' + selectedValue('townID'), 'mahalleBox');
}
